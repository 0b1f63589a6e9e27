using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The controller of the game. This is the class that every other class can access.
/// </summary>
public class GameController : MonoBehaviour {

	//The Card Data Controller class.
	[HideInInspector]
	public CardDataController cardDataController;

	//The Combat Controller class.
	[HideInInspector]
	public CombatController combatController;

	//The Player Controller class.
	[HideInInspector]
	public PlayerController playerController;

	//The Monster Data Controller class.
	[HideInInspector]
	public MonsterDataController monsterDataController;

	//The GameScene Data Controller class.
	[HideInInspector]
	public GameSceneDataController gameSceneDataController;

	//The RunController class.
	[HideInInspector]
	public RunController runController;

	//The RewardController class.
	[HideInInspector]
	public RewardController rewardController;
	
	//The ClassSelectionController class.
	[HideInInspector]
	public ClassSelectionController classSelectionController;

	//The SaveController class.
	[HideInInspector]
	public SaveController saveController;

	//The RemoveCardController class.
	[HideInInspector]
	public RemoveCardController removeCardController;

	//We initialize a bunch of class and set them as hidden. They're all going to be called by the game controller.
	public string version;
	/// <summary>
	/// The version is shown in this text field and is also stored in every saved RunData.
	/// </summary>
	public Text version_text;

	// This function is built-in and it is called when the game, well start.
	void Start () {

		//We get the component from the game object where the controller was attached to.
		cardDataController = this.GetComponent<CardDataController>();
		// All controllers are expected on this same GameObject. GetComponent returns null for any
		// that is missing.
		combatController = this.GetComponent<CombatController>();
		playerController = this.GetComponent<PlayerController>();
		monsterDataController = this.GetComponent<MonsterDataController>();
		runController = this.GetComponent<RunController>();
		gameSceneDataController = this.GetComponent<GameSceneDataController>();
		rewardController = this.GetComponent<RewardController>();
		classSelectionController = this.GetComponent<ClassSelectionController>();
		saveController = this.GetComponent<SaveController>();
		removeCardController = this.GetComponent<RemoveCardController>();

		//We call certain scripts programmatically.
		cardDataController.InitiateCards();
		// Order matters here. Scenes look up monsters by id while they are built, so monsters must
		// exist first.
		monsterDataController.InitiateMonsters();
		gameSceneDataController.InitiateScenes();

		//Display the version
		version_text.text = "VERSION: " + version;
	}

	/// <summary>
	/// A function that starts the game.
	/// </summary>
	public void StartGame() {
		//We set some game object to false. I don't particularly like doing this directly from 
		//the GameController, but hey, it's fine. I don't like how I have to comment and uncomment
		//the rows everytime I want to play the game from a different point (for convenience purposes)
		//for development, but whatever. I'll figure out a better way later.
		combatController.CombatPanel.SetActive(false);
		// A run that ended in combat leaves no combat behind for the E key to play on.
		combatController.OnCombat = false;
		// The panels are hidden before the class selector opens. StartGame is also called from
		// PlayerDied to start a new run, so it must work more than once.
		rewardController.RewardPanel.SetActive(false);
		classSelectionController.ClassSelectPanel.SetActive(false);
		
		//REGULAR GAME FLOW.
		//We call the Class selection script and ask it to initiate.
		classSelectionController.InitializeClassSelector();
	}
}
