/*
 * Keeps a record of finished runs in a JSON file under the persistent data path and answers
 * best-round queries from it. Awake loads the file into ThisData, which every other method reads,
 * or starts with an empty run list if no file exists. SaveGameData appends a run and rewrites the
 * whole file. Outside the editor, it also posts that run's JSON to RunServerAddress.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.Networking;

public class SaveController : MonoBehaviour
{
    private GameController Controller;

    private SaveData ThisData;
    private string DataPath;

    /// <summary>
    /// Where SaveGameData posts each run outside the editor.
    /// </summary>
    public string RunServerAddress = "http://203.0.113.10:3000/new-run";

    private void Awake()
    {
        Controller = GetComponent<GameController>();
        // The path is fixed in Awake, so LoadData and SaveGameData use the same file.
        DataPath = Path.Combine(Application.persistentDataPath, "GameData.json");
        ThisData = LoadData();
    }

    public int GetBestRun()
    {
        List<RunData> runDatas = GetRuns();
        // Returns 0 when no runs are stored. Ties keep the earliest run, because only a strictly
        // higher Rounds replaces best.
        if(runDatas.Count > 0)
        {
            RunData best = runDatas[0];
            foreach(RunData rd in runDatas)
            {
                if (rd.Rounds > best.Rounds)
                    best = rd;
            }
            return best.Rounds;
        }
        return 0;
    }
    public int GetBestRunByClass(CharacterClass characterClass)
    {
        List<RunData> runDatas = GetRuns();
        if (runDatas.Count > 0)
        {
            RunData best = null;
            foreach (RunData rd in runDatas)
            {
                // A run counts when any of its Classes strings equals the class's Name. The method
                // returns 0 if no run matches.
                bool hasClass = new List<string>(rd.Classes).Any(x => x == characterClass.Name);
                if (hasClass)
                {
                    if (best == null && hasClass)
                    { 
                        best = rd;
                    }
                    else if(rd.Rounds > best.Rounds && hasClass)
                        best = rd;
                }
            }
            if (best != null)
                return best.Rounds;
            return 0;
        }
        return 0;
    }

    public void SaveGameData(RunData runData)
    {
        Debug.Log(JsonUtility.ToJson(runData));
        List<RunData> list = new List<RunData>();
        for (int i = 0; i < ThisData.Runs.Length; i++)
        {
            list.Add(ThisData.Runs[i]);
        }
        list.Add(runData);
        // The whole array is rebuilt with the new run last.
        ThisData.Runs = list.ToArray();

        string JSON = JsonUtility.ToJson(ThisData);
        // File.CreateText overwrites any existing file, so every save writes the full history.
        using (StreamWriter streamWriter = File.CreateText(DataPath))
        {
            streamWriter.Write(JSON);
        }
        if(!Application.isEditor)
            StartCoroutine(PostRequest(RunServerAddress, JsonUtility.ToJson(runData)));
    }

    private SaveData LoadData()
    {
        if (File.Exists(DataPath))
        {
            string dataAsJSON;
            using (StreamReader streamReader = File.OpenText(DataPath))
            {
                dataAsJSON = streamReader.ReadToEnd();
            }
            return JsonUtility.FromJson<SaveData>(dataAsJSON);
        }
        // When no file exists, Runs is an empty array rather than null, so later loops see zero
        // runs.
        SaveData sd = new SaveData();
        sd.Runs = new RunData[0];
        return sd;
    }

    public List<RunData> GetRuns()
    {
        List<RunData> _list = new List<RunData>();
        // Both checks cover data whose Runs was never filled. The returned list is new, so
        // changing it doesn't alter ThisData.
        if (ThisData != null)
            if(ThisData.Runs != null)
                for (int i = 0; i < ThisData.Runs.Length; i++)
                {
                    _list.Add(ThisData.Runs[i]);
                }
        return _list;
    }

    internal static IEnumerator PostRequest(string url, string rundata)
    {
        var uwr = new UnityWebRequest(url, "POST");
        // The run JSON is sent as raw UTF-8 bytes with a JSON content type. The coroutine resumes
        // once the request completes and doesn't read the response.
        byte[] jsonToSend = new UTF8Encoding().GetBytes(rundata);
        uwr.uploadHandler = new UploadHandlerRaw(jsonToSend);
        uwr.downloadHandler = new DownloadHandlerBuffer();
        uwr.SetRequestHeader("Content-Type", "application/json");

        yield return uwr.SendWebRequest();
    }
}
