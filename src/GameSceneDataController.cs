/*
 * Builds the table of encounter scenes once at startup and then hands scenes out either by id or
 * at random for a given turn. InitiateScenes reads monster records from the MonsterDataController
 * through the shared GameController and wraps them in CombatEvent and RemovalEvent arrays. It adds
 * each scene to the private list, then writes a readable dump of every scene to a text file. The
 * list is only filled by that call, so a lookup made before GameController.Start has run the
 * monster setup and then this one finds no scene.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class is used by the game controller to generate all the scene data. Unlike the monster
/// data controller, it only stores all scenes in a list, and allows for random picking of a scene
/// based on their difficulty, which is what we'll want for the last game design.
/// </summary>
public class GameSceneDataController : MonoBehaviour {

	//List to store all the scene data.
	private List<GameSceneData> GameSceneDatabase = new List<GameSceneData>();

	//Reference to the game controller.
	private GameController Controller;

	/// <summary>
	/// Initializing the game controller in Awake.
	/// </summary>
	private void Awake() {
		// The GameController sits on the same GameObject, and Unity runs Awake before any Start,
		// so this reference is ready when GameController.Start calls InitiateScenes.
		Controller = GetComponent<GameController>();
	}

	/// <summary>
	/// This function gets called by the game controller on Start(). This function generates
	/// all the scenes. You will also see small easter eggs scattered around monsters. Those
	/// were only added for fun.
	/// </summary>
	public void InitiateScenes() {
		// Because this class is going to be called in 2 other classes, I instead call it
		// from the GameController class, the one that initializes all the dependencies, and
		// have him make sure there is no cyclical references.
		//-------------------------------------------------------------------------------------
		// We start by defining all the monsters in the scenes.
		//
		MonsterData GoblinA = Controller.monsterDataController.GetMonsterById(0);
		// Each lookup needs MonsterDataController.InitiateMonsters to have filled its list
		// already; GameController.Start calls it just before InitiateScenes. GetMonsterById
		// returns the list's default value for an id it lacks, and that value would then sit in
		// the combat arrays below.
		MonsterData GoblinB = Controller.monsterDataController.GetMonsterById(1);
		// The local names differ from the stored monster names: id 2, held in GoblinC, is the
		// record named Goblin Tank, and id 0, held in GoblinA, is the Goblin Warrior.
		MonsterData GoblinC = Controller.monsterDataController.GetMonsterById(2);
		MonsterData OrcA = Controller.monsterDataController.GetMonsterById(3);
		MonsterData GoblinShaman = Controller.monsterDataController.GetMonsterById(4);
		MonsterData ZombieA = Controller.monsterDataController.GetMonsterById(5);
		MonsterData Skeleton = Controller.monsterDataController.GetMonsterById(6);
		MonsterData GiantSkeleton = Controller.monsterDataController.GetMonsterById(7);
		MonsterData GoblinChief = Controller.monsterDataController.GetMonsterById(8);
		MonsterData Vampire = Controller.monsterDataController.GetMonsterById(9);
		MonsterData Butcher = Controller.monsterDataController.GetMonsterById(10);
		MonsterData OrcArcher = Controller.monsterDataController.GetMonsterById(11);
		MonsterData OrcFlagBearer = Controller.monsterDataController.GetMonsterById(12);
		MonsterData OrcSlaveMaster = Controller.monsterDataController.GetMonsterById(13);
		MonsterData OrcWarlord = Controller.monsterDataController.GetMonsterById(14);
		MonsterData Imp = Controller.monsterDataController.GetMonsterById(15);
		MonsterData Succubus = Controller.monsterDataController.GetMonsterById(16);
		MonsterData IllusoryDemon = Controller.monsterDataController.GetMonsterById(17);
		MonsterData InfernalGhost = Controller.monsterDataController.GetMonsterById(18);
		MonsterData DemonOverlord = Controller.monsterDataController.GetMonsterById(19);
		MonsterData Boar = Controller.monsterDataController.GetMonsterById(20);
		MonsterData Bear = Controller.monsterDataController.GetMonsterById(21);
		// Id 22 is the record named Explosive Cockroach, whose only action is TicTac.
		MonsterData Cockroach = Controller.monsterDataController.GetMonsterById(22);
		MonsterData Wolf = Controller.monsterDataController.GetMonsterById(23);
		MonsterData Dragon = Controller.monsterDataController.GetMonsterById(24);
		MonsterData Necromancer = Controller.monsterDataController.GetMonsterById(25);
		MonsterData Looter = Controller.monsterDataController.GetMonsterById(26);
		MonsterData Pikeman = Controller.monsterDataController.GetMonsterById(27);
		MonsterData Doctor = Controller.monsterDataController.GetMonsterById(28);
		// All thirty ids, 0 to 29, are fetched, and each one is used by at least one scene below;
		// the boss records live in separate lists that GetMonsterById does not search.
		MonsterData BeastMaster = Controller.monsterDataController.GetMonsterById(29);

		// Then we simply generate all the Game Scenes.
		GameSceneDatabase.Add(new GameSceneData(0, "Fight", 20, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				GoblinA, 
																				GoblinA,  
																				GoblinB
																			})
																		}));

		// Scene 1 is rated 18 and scene 0 is rated 20, though both hold three goblins; the turn-0
		// cut-off is 20, so both are in the random pool from the start.
		GameSceneDatabase.Add(new GameSceneData(1, "Fight", 18, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				GoblinA, 
																				GoblinA,  
																				GoblinA
																			})
																		}));

		// A scene may hold several events. Here a CombatEvent is followed by a RemovalEvent, and
		// the debug dump lists them as 1 and 2 in array order.
		GameSceneDatabase.Add(new GameSceneData(2, "Fight", 32, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				GoblinB, 
																				GoblinB,
																				GoblinB,
																				GoblinB
																			}),
																			new RemovalEvent()
																		}));

		// At difficulty 38, this scene enters the pool once 20 + 1.5 × turn reaches 38, which
		// happens from turn 12 (20 + 18 = 38) because the comparison is inclusive.
		GameSceneDatabase.Add(new GameSceneData(3, "Fight", 38, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {		// A Goblin witch doctor? Who do you think they will choose?
																				 GoblinC, 
																				 GoblinShaman,
																				 GoblinChief,
																				 GoblinB,
																				 GoblinA
																			}),
																			new RemovalEvent()
																		}));

		GameSceneDatabase.Add(new GameSceneData(4, "Fight", 21, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				GoblinA, 
																				OrcA
																			})
																		}));

		// Difficulty 12 is the lowest value in the table, so with the starting cut-off of 20 the
		// pool is never empty for a turn of zero or more.
		GameSceneDatabase.Add(new GameSceneData(5, "Fight", 12, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				ZombieA,
																				ZombieA,
																			})
																		}));

		GameSceneDatabase.Add(new GameSceneData(6, "Fight", 24, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				ZombieA, 
																				ZombieA,
																				ZombieA,
																				ZombieA,
																			})
																		}));

		GameSceneDatabase.Add(new GameSceneData(7, "Fight", 21, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				ZombieA, 
																				Skeleton,
																				ZombieA,
																			})
																		}));

		GameSceneDatabase.Add(new GameSceneData(8, "Fight", 27, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				Skeleton,
																				Skeleton,
																				Skeleton,
																			})
																		}));

		GameSceneDatabase.Add(new GameSceneData(9, "Fight", 23, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				GoblinA,
																				GoblinShaman,
																				GoblinC,
																			})
																		}));

		// An Orc Archer with a Demon Overlord at difficulty 44 becomes available from turn 16 (20
		// + 24 = 44).
		GameSceneDatabase.Add(new GameSceneData(10, "Fight", 44, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				OrcArcher,
																				DemonOverlord,
																			})
																		}));

		GameSceneDatabase.Add(new GameSceneData(11, "Fight", 32, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				GoblinC,
																				GoblinShaman,
																				GoblinChief,
																				GoblinB,
																			})
																		}));

		GameSceneDatabase.Add(new GameSceneData(12, "Fight", 32, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				OrcFlagBearer,
																				OrcSlaveMaster,
																				OrcArcher,
																			})
																		}));

		GameSceneDatabase.Add(new GameSceneData(13, "Fight", 48, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] { 
																				Wolf, 
																				Wolf, 
																				Wolf, 
																				Cockroach, 
																				BeastMaster 
																			})
																		}));

		// A single 106-life Giant Skeleton is followed by a RemovalEvent; at difficulty 50 the
		// scene needs turn 20 (20 + 30 = 50).
		GameSceneDatabase.Add(new GameSceneData(14, "Fight", 50, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				GiantSkeleton, 
																			}),
																			new RemovalEvent()
																		}));

		GameSceneDatabase.Add(new GameSceneData(15, "Fight", 52, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				DemonOverlord,
																				DemonOverlord,
																			})
																		}));

		GameSceneDatabase.Add(new GameSceneData(16, "Fight", 12, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				Boar,
																				Pikeman,
																			})
																		}));

		GameSceneDatabase.Add(new GameSceneData(17, "Fight", 14, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				Wolf,
																				Wolf,
																			})
																		}));

		GameSceneDatabase.Add(new GameSceneData(18, "Fight", 17, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				Looter,
																				Looter,
																			})
																		}));

		GameSceneDatabase.Add(new GameSceneData(19, "Fight", 34, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				Looter,
																				Doctor,
																				Looter,
																			})
																		}));

		GameSceneDatabase.Add(new GameSceneData(20, "Fight", 35, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				Succubus,
																				InfernalGhost,
																				Imp,
																			})
																		}));

		GameSceneDatabase.Add(new GameSceneData(21, "Fight", 48, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				Necromancer, 
																				ZombieA,
																				Skeleton,
																				Butcher,
																			})
																		}));

		GameSceneDatabase.Add(new GameSceneData(22, "Fight", 49, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				Dragon,
																				Cockroach,
																			})
																		}));

		// Six monsters come from only three records: three Vampire references, two Skeleton
		// references and one Zombie reference.
		GameSceneDatabase.Add(new GameSceneData(23, "Fight", 54, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				Vampire,
																				Vampire,
																				Vampire,
																				Skeleton,
																				Skeleton,
																				ZombieA
																			})
																		}));

		GameSceneDatabase.Add(new GameSceneData(24, "Fight", 55, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				IllusoryDemon,
																				Succubus,
																				InfernalGhost,
																				Imp,
																			})
																		}));

		// This scene carries id 40 but is added between ids 24 and 25, so list position and id
		// differ from here on. GetSceneById searches by id value and GetRandomScene only filters
		// by difficulty, so neither depends on the placement, though the debug file lists 40
		// before 25.
		GameSceneDatabase.Add(new GameSceneData(40, "Fight", 57, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				OrcFlagBearer,
																				OrcA,
																				OrcWarlord,
																				OrcFlagBearer,
																			})
																		}));

		// Ids 25 to 39 continue after that entry. The ids in use are 0 to 40 and 200, each
		// appearing once, so no lookup has to pick between duplicates.
		GameSceneDatabase.Add(new GameSceneData(25, "Fight", 15, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				OrcA, 
																			})
																		}));

		GameSceneDatabase.Add(new GameSceneData(26, "Fight", 18, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				Imp,
																				Imp,
																			})
																		}));

		GameSceneDatabase.Add(new GameSceneData(27, "Fight", 18, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				Boar,
																				Boar,
																				Boar,
																			})
																		}));
		
		GameSceneDatabase.Add(new GameSceneData(28, "Fight", 19, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				OrcSlaveMaster,
																				GoblinA,
																			})
																		}));
									
		GameSceneDatabase.Add(new GameSceneData(29, "Fight", 19, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				Vampire,
																				Skeleton,
																			})
																		}));
							
		GameSceneDatabase.Add(new GameSceneData(30, "Fight", 25, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				Bear,
																				Wolf,
																				Bear,
																			})
																		}));
						
		GameSceneDatabase.Add(new GameSceneData(31, "Fight", 25, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				Succubus,
																				InfernalGhost,
																			})
																		}));
						
		GameSceneDatabase.Add(new GameSceneData(32, "Fight", 26, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				Pikeman,
																				Doctor,
																				Pikeman,
																			})
																		}));
						
		GameSceneDatabase.Add(new GameSceneData(33, "Fight", 28, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				Cockroach,
																				Cockroach,
																			})
																		}));
						
		GameSceneDatabase.Add(new GameSceneData(34, "Fight", 29, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				IllusoryDemon,
																				Imp,
																			})
																		}));

		GameSceneDatabase.Add(new GameSceneData(35, "Fight", 33, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				OrcA,
																				OrcArcher,
																			})
																		}));
						
		GameSceneDatabase.Add(new GameSceneData(36, "Fight", 36, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				Butcher,
																				Butcher,
																			})
																		}));
						
		// A lone Dragon is rated 36 here, while scene 22 adds an Explosive Cockroach to the Dragon
		// and is rated 49.
		GameSceneDatabase.Add(new GameSceneData(37, "Fight", 36, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				Dragon,
																			})
																		}));

		GameSceneDatabase.Add(new GameSceneData(38, "Fight", 38, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				Boar,
																				Bear,
																				BeastMaster,
																				Wolf,
																			})
																		}));
					
		GameSceneDatabase.Add(new GameSceneData(39, "Fight", 39, new SceneEvent[] {
																			new CombatEvent(new MonsterData[] {
																				DemonOverlord,
																				Succubus,
																			})
																		}));

		// This is the only scene without a CombatEvent. Its difficulty of 25 admits it to the
		// random pool from turn 4 (20 + 6 = 26), but not at turn 3 (24.5).
		GameSceneDatabase.Add(new GameSceneData(200, "Card Removal", 25, new SceneEvent[] {
																			new RemovalEvent()
																		}));

		// We also create a text file to debug the data we generated here.
		using(StreamWriter sw = File.CreateText(Path.Combine(Application.persistentDataPath, "scene_data.txt"))) {
			// File.CreateText creates or overwrites scene_data.txt under
			// Application.persistentDataPath on each call, and the using block flushes and closes
			// the file before InitiateScenes returns, so the file holds the output of the latest
			// call.
			foreach(GameSceneData gsd in GameSceneDatabase) {
				sw.WriteLine("Id:" + gsd.GetSceneIndex());
				sw.WriteLine("Name:" + gsd.GetName());
				sw.WriteLine("Events:");
				// Events are numbered from 1 in the file, so a printed number is the array index
				// plus one; GetEvents is called again for the loop bound and for each element.
				for(int i=0; i < gsd.GetEvents().Length; i++) {
					sw.WriteLine(""+(i+1)+": "+gsd.GetEvents()[i].EventDescription());
				}
				// An empty line separates one scene's block from the next.
				sw.WriteLine("");
			}
		}
	}

	/// <summary>
	/// Get a scene by it's Id.
	/// </summary>
	/// <param name="_id">The Id that we need to locate.</param>
	/// <returns>A Game Scene Data with that Id.</returns>
	public GameSceneData GetSceneById(int _id) {
		// List.Find walks the list in insertion order and returns the first scene whose index
		// equals _id. When no scene has that id, as with 41, it returns the element type's default
		// value instead of throwing, so callers must check the result.
		return GameSceneDatabase.Find(x => x.GetSceneIndex().Equals(_id));
	}

	/// <summary>
	/// Get a random scene. 
	/// </summary>
	/// <param name="_turn">The current turn in the game.</param>
	/// <returns>A random scene relative to the level of the player.</returns>
	public GameSceneData GetRandomScene(int _turn) {
		// A function that allows us to get a random scene based on the player's current 
		// strength.

		//Create a temporary list to store all the scenes the player can fight.
		List<GameSceneData> available = new List<GameSceneData>();

		//For each scene in the list.
		foreach(GameSceneData gsd in GameSceneDatabase) {
			// The difficulty increases by 1.5 at every turn of the game.
			if(gsd.GetDifficulty() <= 20f + (_turn * 1.5f)) {
				// The cut-off is 20 + 1.5 × _turn, compared inclusively. At turn 10 it is 35, so
				// scene 20 (35) and scene 35 (33) qualify, while scene 36 (36) does not.
				// UnityEngine.Random.Range with int arguments excludes its upper bound, so any
				// index from 0 to Count − 1 can be drawn and each qualifying scene is equally
				// likely. An empty pool would make the indexing throw, but with a lowest
				// difficulty of 12 that cannot happen for a turn of zero or more.
				available.Add(gsd);
			}
		}

		// We select a random encounter.
		return available[UnityEngine.Random.Range(0, available.Count)];
	}
}
