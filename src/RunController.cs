/*
 * Drives a run as a sequence of rounds. Each round offers a choice of scenes, the chosen scene's
 * events run one after another, and when the last event ends the next round begins. InitializeRun
 * resets the per-run state, sets up the player and deck, collects each class's relic and opens
 * round one. Scene choices are stored in EventPicks and card rewards in Picks. Events report back
 * through EventEnded, which after a one-second pause either starts the next event of CurrentScene,
 * tracked by EventIndex, or opens a new round.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RunController : MonoBehaviour
{
    private GameController Controller;

    //SCENE OBJECTS
    private List<SceneObject> SceneObjects = new List<SceneObject>();
    public List<Relic> RunRelics = new List<Relic>();
    private PickData[] Picks = new PickData[0];
    private EventPickData[] EventPicks = new EventPickData[0];
    public int CurrentSceneNum;
    private GameScene SelectedScene;
    public Text RoundCounter;
    private GameScene CurrentScene;
    private int EventIndex;
    public GameObject SceneSelectionPanel;
    public GameObject ScenePrefabObject;
    public GameObject SceneViewHolder;

    private void Awake()
    {
        Controller = GetComponent<GameController>();
    }

    /// <summary>
    /// Copies the array into a list, appends and converts back, so each append copies the whole
    /// history. An array already returned by GetPickData keeps its old contents.
    /// </summary>
    public void AddPickData(PickData _pick)
    {
        List<PickData> pickDatas = new List<PickData>(Picks);
        pickDatas.Add(_pick);
        Picks = pickDatas.ToArray();
    }

    public PickData[] GetPickData()
    {
        return Picks;
    }

    private void AddEventPickData(EventPickData _pick)
    {
        List<EventPickData> pickDatas = new List<EventPickData>(EventPicks);
        pickDatas.Add(_pick);
        EventPicks = pickDatas.ToArray();
    }

    public EventPickData[] GetEventPickData()
    {
        return EventPicks;
    }

    public void InitializeRun(List<CharacterClass> _classes)
    {
        RunRelics = new List<Relic>();
        Picks = new PickData[0];
        EventPicks = new EventPickData[0];
        Controller.playerController.InitializePlayer(_classes);
        Controller.playerController.InitializePlayerDeck();
        foreach (CharacterClass cclass in _classes)
        {
            RunRelics.Add(cclass.CharacterRelic);
        }

        // Starts at 0 because InitNewScene increments before use, so the first round is 1.
        CurrentSceneNum = 0;
        InitNewScene();
    }

    private void CreateSceneSelectionView(List<GameScene> gameScenes)
    {
        foreach (SceneObject so in SceneObjects)
        {
            so.sceneView.RemoveView();
        }
        SceneObjects = new List<SceneObject>();
        SceneSelectionPanel.SetActive(true);
        for (int r = 0; r < gameScenes.Count; r++)
        {
            GameObject sceneGameObject = Instantiate(ScenePrefabObject);
            sceneGameObject.transform.SetParent(SceneViewHolder.transform);
            sceneGameObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(15 + (r * 415),0, 0);
            SceneObject so = new SceneObject(gameScenes[r], sceneGameObject.GetComponent<SceneView>());
            so.sceneView.InitializeScene(so.sceneModel);
            so.sceneView.SetNewState(false);
            SceneObjects.Add(so);
        }
    }

    public void SceneSelected(SceneView view)
    {
        foreach (SceneObject so in SceneObjects)
        {
            so.sceneView.SetNewState(false);
        }
        view.SetNewState(true);
        SelectedScene = SceneObjects.Find(x => x.sceneView.Equals(view)).sceneModel;
    }

    public void EventEnded()
    {
        StartCoroutine(ScenePause());
    }

    IEnumerator ScenePause()
    {
        yield return new WaitForSeconds(1);
        // For example, take a scene with two events. At EventIndex 0, Length 2 > 1, so event 1
        // starts. At index 1, 2 > 2 fails and a new round opens.
        if (CurrentScene.GetEvents().Length > EventIndex + 1)
        {
            EventIndex++;
            CurrentScene.GetEvents()[EventIndex].InitiateEvent(this);
        }
        else
            InitNewScene();
    }

    private void InitNewScene()
    {
        CurrentSceneNum++;
        RoundCounter.text = "Round " + CurrentSceneNum;
        // Resetting here makes StartScene begin at the chosen scene's first event.
        EventIndex = 0;
        SelectedScene = null;
        List<GameScene> newScenes = new List<GameScene>();
        newScenes.Add(GetNextScene());
        // Rounds 7, 14 and 21 offer only the boss scene. Every other round offers two scenes, plus
        // a third half the time.
        if (CurrentSceneNum != 7 && CurrentSceneNum != 14 && CurrentSceneNum != 21)
        {
            newScenes.Add(GetNextScene());
            if (UnityEngine.Random.value < 0.5f)
            {
                newScenes.Add(GetNextScene());
            }
        }

        CreateSceneSelectionView(newScenes);
    }

    public void StartScene()
    {
        // Without a selected scene, the call does nothing.
        if (SelectedScene != null)
        {
            SceneSelectionPanel.SetActive(false);
            List<SingleEventPickData> tempDatas = new List<SingleEventPickData>();
            foreach (SceneObject c in SceneObjects)
            {
                // Every offered scene is recorded, flagged true only for the chosen one.
                tempDatas.Add(new SingleEventPickData(c.sceneModel.GetIndex(), c.sceneModel.GetName(), c.sceneModel == SelectedScene));
            }

            EventPickData tempData = new EventPickData(tempDatas.ToArray());

            AddEventPickData(tempData);
            CurrentScene = SelectedScene;
            CurrentScene.GetEvents()[EventIndex].InitiateEvent(this);
        }
    }

    public GameScene GetNextScene()
    {
        // Ordinary rounds, including those after 21, draw a random scene for the round number.
        // Rounds 7, 14 and 21 get a built scene: combat against boss 1, 2 or 3, followed by a
        // 20-point heal.
        if (CurrentSceneNum != 7 && CurrentSceneNum != 14 && CurrentSceneNum != 21)
        {
            return new GameScene(Controller.gameSceneDataController.GetRandomScene(CurrentSceneNum));
        }
        else
        {
            if (CurrentSceneNum == 7)
            {
                return new GameScene(new GameSceneData(666, "Boss Fight", 0, new SceneEvent[] { new CombatEvent(new MonsterData[] { Controller.monsterDataController.GetBossFight(1) }), new HealPlayerEvent(20) }));
            }
            else if (CurrentSceneNum == 14)
            {
                return new GameScene(new GameSceneData(666, "Boss Fight", 0, new SceneEvent[] { new CombatEvent(new MonsterData[] { Controller.monsterDataController.GetBossFight(2) }), new HealPlayerEvent(20) }));
            }
            else
            {
                return new GameScene(new GameSceneData(666, "Boss Fight", 0, new SceneEvent[] { new CombatEvent(new MonsterData[] { Controller.monsterDataController.GetBossFight(3) }), new HealPlayerEvent(20) }));
            }
        }
    }

    /// <summary>
    /// Unlike HealEvent, this method and RemoveCardEvent don't call EventEnded themselves. The
    /// controller they start must do it, as RemoveSelectedCard does.
    /// </summary>
    public void CombatEvent(MonsterData[] _monsters)
    {
        Controller.combatController.NewCombat(_monsters);
    }


    public void RemoveCardEvent()
    {
        Controller.removeCardController.InitializeCardRemoval();
    }

    public void HealEvent(int _amt)
    {
        Controller.playerController.GainLife(_amt);
        // A heal needs no player input, so the event ends at once.
        EventEnded();
    }
}
