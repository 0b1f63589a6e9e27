/*
 * Serializable container for all stored runs, read back through GetRuns.
 */
using UnityEngine;

[System.Serializable]
public class SaveData
{
    public RunData[] Runs;

    public RunData[] GetRuns() 
    {
        return Runs;
    }
}
