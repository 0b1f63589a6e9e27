/*
 * Record of one scene: its index, display name, difficulty and the events it offers, all set once
 * in the constructor.
 */
using UnityEngine;

public class GameSceneData
{
    private int SceneIndex;
    private string SceneName;
    /// <summary>
    /// GetEvents returns this array itself, so callers share it.
    /// </summary>
    private SceneEvent[] ThisEvents;
    private int Difficulty;

    public GameSceneData(int _id, string _name, int _dif, SceneEvent[] _evt) 
    {
        SceneIndex = _id;
        SceneName = _name;
        Difficulty = _dif;
        ThisEvents = _evt;
    }

    public int GetSceneIndex() 
    {
        return SceneIndex;
    }

    public string GetName() 
    {
        return SceneName;
    }

    public int GetDifficulty() 
    {
        return Difficulty;
    }

    public SceneEvent[] GetEvents() 
    {
        return ThisEvents;
    }
}
