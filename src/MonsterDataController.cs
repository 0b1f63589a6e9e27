using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class is used by the game controller to generate the monster data. This essentially
/// just defines all the monsters in the game. Again, since I don't exactly know what I'm doing,
/// I just dumped a bunch from my Dex project.
/// </summary>
public class MonsterDataController : MonoBehaviour {

    //Array to store all the monster data.
    private List<MonsterData> MonsterDatabase = new List<MonsterData>();
	/// <summary>
	/// Bosses are kept apart from MonsterDatabase. GetMonsterById never sees them, and their ids
	/// start again at 0 in each list.
	/// </summary>
	private List<MonsterData> FirstBossDatabase = new List<MonsterData>();
	private List<MonsterData> SecondBossDatabase = new List<MonsterData>();
	private List<MonsterData> FinalBossDatabase = new List<MonsterData>();

	//Path to store the debug text file.
	private string DataPath;

	/// <summary>
	/// On awake, define the data path.
	/// </summary>
	private void Awake() {
		// The path is set in Awake because Unity does not allow Application.persistentDataPath to
		// be read from a field initializer.
		DataPath = Path.Combine(Application.persistentDataPath, "monster_data.txt");
	}

    /// <summary>
    /// This function gets called by the game controller on Start(). This function generates
    /// all the monsters.
    /// </summary>
    public void InitiateMonsters() {
        // Define all the Creature Type for the game.
        MonsterType Orc = new OrcMonsterType();
        // One MonsterType instance per kind is made here. The same instance is handed to every
        // monster of that kind and to every kind-based effect below.
        MonsterType Goblin = new GoblinMonsterType();
        MonsterType Undead = new UndeadmonsterType();
        MonsterType Demon = new DemonMonsterType();
        MonsterType Beast = new BeastMonsterType();
        MonsterType Human = new HumanMonsterType();

        // Define all the action moves the monsters have, based on their effects and 
        // their amounts.
        // Simple attacks.
        MonsterAction atk2 = new MonsterAction(new MonsterEffect[] { new MonsterAttackEffect(2) });
        // Each MonsterAction is a single object shared by every monster that lists it. Any state
        // kept on an action or its effects is therefore shared across monsters.
        MonsterAction atk3 = new MonsterAction(new MonsterEffect[] { new MonsterAttackEffect(3) });
        MonsterAction atk4 = new MonsterAction(new MonsterEffect[] { new MonsterAttackEffect(4) });
        MonsterAction atk5 = new MonsterAction(new MonsterEffect[] { new MonsterAttackEffect(5) });
        MonsterAction atk6 = new MonsterAction(new MonsterEffect[] { new MonsterAttackEffect(6) });
        MonsterAction atk7 = new MonsterAction(new MonsterEffect[] { new MonsterAttackEffect(7) });
        MonsterAction atk8 = new MonsterAction(new MonsterEffect[] { new MonsterAttackEffect(8) });
        MonsterAction atk9 = new MonsterAction(new MonsterEffect[] { new MonsterAttackEffect(9) });
        MonsterAction atk10 = new MonsterAction(new MonsterEffect[] { new MonsterAttackEffect(10) });
        MonsterAction atk11 = new MonsterAction(new MonsterEffect[] { new MonsterAttackEffect(11) });
        MonsterAction atk13 = new MonsterAction(new MonsterEffect[] { new MonsterAttackEffect(13) });
        MonsterAction atk15 = new MonsterAction(new MonsterEffect[] { new MonsterAttackEffect(15) });
        MonsterAction atk20 = new MonsterAction(new MonsterEffect[] { new MonsterAttackEffect(20) });

        // Defensive actions.
        MonsterAction def3 = new MonsterAction(new MonsterEffect[] { new MonsterDefendEffect(3) });
        // Defend actions are made once per amount and reused, the same as the attacks above.
        MonsterAction def4 = new MonsterAction(new MonsterEffect[] { new MonsterDefendEffect(4) });
        MonsterAction def5 = new MonsterAction(new MonsterEffect[] { new MonsterDefendEffect(5) });
        MonsterAction def6 = new MonsterAction(new MonsterEffect[] { new MonsterDefendEffect(6) });
        MonsterAction def7 = new MonsterAction(new MonsterEffect[] { new MonsterDefendEffect(7) });
        MonsterAction def8 = new MonsterAction(new MonsterEffect[] { new MonsterDefendEffect(8) });
        MonsterAction def10 = new MonsterAction(new MonsterEffect[] { new MonsterDefendEffect(10) });
        MonsterAction def12 = new MonsterAction(new MonsterEffect[] { new MonsterDefendEffect(12) });
        MonsterAction def13 = new MonsterAction(new MonsterEffect[] { new MonsterDefendEffect(13) });
        MonsterAction def15 = new MonsterAction(new MonsterEffect[] { new MonsterDefendEffect(15) });

        // Multi hit action.
        MonsterAction multiHit = new MonsterAction(new MonsterEffect[] {  new MonsterAttackEffect(3), 
                                                                    new MonsterAttackEffect(3),
                                                                    new MonsterAttackEffect(3) });

        // And then we get into the more interesting action types. These includes all the 
        // buff, debuffs and other cool shenanigans.

        // This action heals all goblins by 5.
        MonsterAction heal5 = new MonsterAction(new MonsterEffect[] { new MonsterHealAllOfKindEffect(5, Goblin) });
        //This heals the self by 10.
        MonsterAction healme10 = new MonsterAction(new MonsterEffect[] { new MonsterHealSelfEffect(10) });     
        // This one defends all goblins.
        MonsterAction DefAll8Go = new MonsterAction(new MonsterEffect[] { new MonsterProtectAllofKindEffect(8, Goblin) });
        // This buffs all goblins.
        MonsterAction BuffAll3Go = new MonsterAction(new MonsterEffect[] { new MonsterBuffAllOfKindEffect(3, Goblin) });
        // This buffs all goblins.
        MonsterAction BuffAll1Go = new MonsterAction(new MonsterEffect[] { new MonsterBuffAllOfKindEffect(1, Goblin) });
        // This buffs all orcs.
        MonsterAction BuffAll1Or = new MonsterAction(new MonsterEffect[] { new MonsterBuffAllOfKindEffect(1, Orc) });
        // This buffs all beasts.
        MonsterAction BuffAll1Be = new MonsterAction(new MonsterEffect[] { new MonsterBuffAllOfKindEffect(1, Beast) });

        // This buffs all wolves.
        MonsterAction BuffAll1Wo = new MonsterAction(new MonsterEffect[] { new MonsterBuffAllOfNameEffect(1, "Wolf") });
        // This buffs all wolves and defends.
        MonsterAction BuffAll1WoD6 = new MonsterAction(new MonsterEffect[] { new MonsterBuffAllOfNameEffect(1, "Wolf"),
                                                                             new MonsterDefendEffect(6)});

        // This buffs all orcs and defends.
        MonsterAction BuffAll1OrD5 = new MonsterAction(new MonsterEffect[] { new MonsterBuffAllOfKindEffect(1, Orc), 
                                                                             new MonsterDefendEffect(5) });
        // This buffs all orcs and attacks.
        MonsterAction BuffAll1OrA6 = new MonsterAction(new MonsterEffect[] { new MonsterBuffAllOfKindEffect(1, Orc), 
                                                                             new MonsterAttackEffect(6) });
        // This buffs all orcs and raises their defense.
        MonsterAction BuffAll1OrDA1 = new MonsterAction(new MonsterEffect[] { new MonsterBuffAllOfKindEffect(1, Orc), 
                                                                              new MonsterBuffDefenseOfKindEffect(1, Orc) });

        // This is an attack combined with a defend.
        MonsterAction AtkA5D5 = new MonsterAction(new MonsterEffect[] { new MonsterAttackEffect(5), 
                                                                        new MonsterDefendEffect(5) });
        // This is an attack combined with a defend.
        MonsterAction AtkA8D8 = new MonsterAction(new MonsterEffect[] { new MonsterAttackEffect(8), 
                                                                         new MonsterDefendEffect(8) });
        // This is an attack combined with a defend.
        MonsterAction AtkA12D12 = new MonsterAction(new MonsterEffect[] { new MonsterAttackEffect(12), 
																		new MonsterDefendEffect(12) });
        // This is an attack combined with a defend.
        MonsterAction AtkA4D8 = new MonsterAction(new MonsterEffect[] { new MonsterAttackEffect(4), 
                                                                        new MonsterDefendEffect(8) });
        // This is an attack combined with a heal.
        MonsterAction AtkA4H4 = new MonsterAction(new MonsterEffect[] { new MonsterAttackEffect(4), 
                                                                        new MonsterHealSelfEffect(4) });
        // This is a buff on itself
		MonsterAction Buff2 = new MonsterAction(new MonsterEffect[] { new MonsterBuffSelfEffect(2) });

        // This action deals 1 damage and defends.
		MonsterAction A1andD6 = new MonsterAction(new MonsterEffect[] { new MonsterDirectDamageEffect(1),
																		new MonsterDefendEffect(6) });

        // This action deals 1 damage before attacking.
		MonsterAction A1and5 = new MonsterAction(new MonsterEffect[] { new MonsterDirectDamageEffect(1), 
                                                                       new MonsterAttackEffect(5) });
        // This action deals 1 damage before attacking.
		MonsterAction A1and6 = new MonsterAction(new MonsterEffect[] { new MonsterDirectDamageEffect(1), 
                                                                       new MonsterAttackEffect(6) });
        // This action deals 1 damage before attacking.
		MonsterAction A1and7 = new MonsterAction(new MonsterEffect[] { new MonsterDirectDamageEffect(1), 
                                                                       new MonsterAttackEffect(7) });
        // This action deals 1 damage before attacking.
		MonsterAction A1and9 = new MonsterAction(new MonsterEffect[] { new MonsterDirectDamageEffect(1), 
                                                                       new MonsterAttackEffect(9) });
        // This action deals 1 damage before attacking.
		MonsterAction A1and10 = new MonsterAction(new MonsterEffect[] { new MonsterDirectDamageEffect(1), 
                                                                       new MonsterAttackEffect(10) });
        // This action increases the Action Point cost of all attacks by 2.
		MonsterAction Cost2Atk = new MonsterAction(new MonsterEffect[] { new MonsterChangeCardTypeCostEffect(CardType.Attack, 2) });
        // This action increases the Action Point cost of all skills by 2.
        MonsterAction Cost2Def = new MonsterAction(new MonsterEffect[] { new MonsterChangeCardTypeCostEffect(CardType.Skill, 2) });
        // This action increases the Action Point cost of all skills by 2. 
        // It also attacks for 3.
        MonsterAction Cost2DefA3 = new MonsterAction(new MonsterEffect[] { new MonsterAttackEffect(3), 
                                                                           new MonsterChangeCardTypeCostEffect(CardType.Skill, 2) });
        
        // This action sets off the explosion and defends for 8.
        MonsterAction TicTac = new MonsterAction(new MonsterEffect[] { new MonsterTicTacBoomEffect(),
                                                                       new MonsterDefendEffect(8) });
        // This action buffs alls undeads.
        MonsterAction BuffAll3Ud = new MonsterAction(new MonsterEffect[] { new MonsterBuffAllOfKindEffect(3, Undead) });
        // This action heals all undeads by 10.
        MonsterAction HealAll10Ud = new MonsterAction(new MonsterEffect[] { new MonsterHealAllOfKindEffect(10, Undead) });
        
        // This action gets the player to discard a random card.
        MonsterAction DiscardSimple = new MonsterAction(new MonsterEffect[] { new MonsterDiscardRandomEffect() });
        // This action buffs all monsters by 4.
        MonsterAction HealEverybody = new MonsterAction(new MonsterEffect[] { new MonsterBuffAllEffect(4) });
        // This action heals all monsters up by 6.
        MonsterAction HealEverybody6 = new MonsterAction(new MonsterEffect[] { new MonsterHealAllEffect(6) });
        // This action cleanses any damaging effects.
        MonsterAction CleanseEveryone = new MonsterAction(new MonsterEffect[] { new MonsterRemoveAllDebufsEffect() });


        // We then proceed with generating our dataset. Note there is no structured way of doing it 
        // but whatever. Each monsters needs a name, a Creature Type, some life, and then a list of moves.
		MonsterDatabase.Add(new MonsterData ( 0, "Goblin Warrior", 16, Goblin, new MonsterAction[] { 
		                                                atk3, 
		                                                atk6, 
		                                                def3 
		                                            }));

		// Moves are listed in array order. The same action may appear more than once, as in Goblin
		// Tank.
		MonsterDatabase.Add(new MonsterData ( 1, "Goblin Charger", 16, Goblin, new MonsterAction[] {
		                                                atk8, 
		                                                atk2, 
		                                                def3, 
                                                    }));

		// Goblin Tank repeats DefAll8Go and atk3, which are the same objects each time, not
		// copies.
		MonsterDatabase.Add(new MonsterData ( 2, "Goblin Tank", 33, Goblin, new MonsterAction[] { 
		                                                atk3, 
		                                                DefAll8Go, 
		                                                atk3, 
                                                        DefAll8Go, 
                                                        atk6 
		                                            }));

		// Ids 0 to 29 are contiguous and must match the ids GameSceneDataController asks for.
		MonsterDatabase.Add(new MonsterData ( 3, "Orc Fighter", 70, Orc, new MonsterAction[] { 
		                                                atk11, 
		                                                def7, 
		                                                atk7 
		                                            }));

		MonsterDatabase.Add(new MonsterData ( 4, "Goblin Shaman", 16, Goblin, new MonsterAction[] { 
		                                                def6, 
		                                                heal5, 
		                                                atk3 
		                                            }));

		MonsterDatabase.Add(new MonsterData ( 5, "Zombie", 26, Undead, new MonsterAction[] { 
		                                                atk6,
		                                                def3,
		                                                atk3,
		                                                def3
		                                            }));

		MonsterDatabase.Add(new MonsterData ( 6, "Skeleton", 15, Undead, new MonsterAction[] { 
		                                                AtkA5D5,
		                                                atk6,  
		                                                def3,
		                                                atk4 
		                                            }));

		MonsterDatabase.Add(new MonsterData ( 7, "Giant Skeleton", 106, Undead, new MonsterAction[] { 
		                                                atk11,
                                                        def10,
		                                                AtkA12D12,
		                                                atk20
		                                            }));

		MonsterDatabase.Add(new MonsterData ( 8, "Goblin Chief", 26, Goblin, new MonsterAction[] {
		                                                def6, 
		                                                BuffAll3Go, 
		                                                atk6
		                                            }));


		MonsterDatabase.Add(new MonsterData ( 9, "Vampire", 28, Undead, new MonsterAction[] {
		                                                AtkA4H4, 
		                                                atk6, 
		                                                def4,
		                                                Buff2 
		                                            }));

		MonsterDatabase.Add(new MonsterData ( 10, "Butcher", 45, Undead, new MonsterAction[] { 
		                                                A1and9,
		                                                A1and6, 
		                                                A1and10
		                                            }));

		// Orc Archer's moves only attack and defend for itself. It does not use the orc-wide
		// buffs.
		MonsterDatabase.Add(new MonsterData ( 11, "Orc Archer", 52, Orc, new MonsterAction[] { 
		                                                atk15,
		                                                def3, 
		                                                atk4 
		                                            }));

		// Flag Bearer has only two moves, and both buff every Orc along with a defend or an
		// attack.
		MonsterDatabase.Add(new MonsterData ( 12, "Orc Flag Bearer", 26, Orc, new MonsterAction[] { 
		                                                BuffAll1OrD5,
		                                                BuffAll1OrA6 
		                                            }));

		MonsterDatabase.Add(new MonsterData ( 13, "Orc Slave Master", 52, Orc, new MonsterAction[] { 
		                                                BuffAll1Go,
		                                                def8, 
		                                                BuffAll1Go, 
		                                                def4 
		                                            }));

		MonsterDatabase.Add(new MonsterData ( 14, "Orc Warlord", 70, Orc, new MonsterAction[] { 
		                                                BuffAll1OrDA1, 
		                                                atk15,
		                                                atk6,
		                                                def8
		                                            }));

		MonsterDatabase.Add(new MonsterData ( 15, "Imp", 13, Demon, new MonsterAction[] { 
		                                                atk4, 
		                                                def10,
		                                                atk4
		                                            }));

		// Succubus has just 10 life against attacks of 13 and 15.
		MonsterDatabase.Add(new MonsterData ( 16, "Succubus", 10, Demon, new MonsterAction[] { 
		                                                atk13,
		                                                def13, 
		                                                atk15 
		                                            }));

		MonsterDatabase.Add(new MonsterData ( 17, "Illusory Demon", 20, Demon, new MonsterAction[] { 
		                                                Cost2Atk, 
		                                                atk5,
		                                                Cost2Def,
		                                                def5
		                                            }));

		MonsterDatabase.Add(new MonsterData ( 18, "Infernal Ghost", 16, Demon, new MonsterAction[] { 
		                                                def12,
		                                                AtkA4D8,
		                                                def6
		                                            }));

		MonsterDatabase.Add(new MonsterData ( 19, "Demon Overlord", 78, Demon, new MonsterAction[] { 
		                                                atk15,
		                                                Cost2DefA3, 
		                                                atk8,
		                                                def8
		                                            }));

		MonsterDatabase.Add(new MonsterData ( 20, "Boar", 18, Beast, new MonsterAction[] { 
		                                                atk6,
		                                                atk6, 
		                                                def4
		                                            }));

		MonsterDatabase.Add(new MonsterData ( 21, "Bear", 22, Beast, new MonsterAction[] {
		                                                atk8, 
		                                                def6,
		                                                AtkA5D5
		                                            }));

		// Explosive Cockroach has a single action, so it repeats TicTac every time.
		MonsterDatabase.Add(new MonsterData ( 22, "Explosive Cockroach", 13, Beast, new MonsterAction[] {
		                                                TicTac 
		                                            }));

		MonsterDatabase.Add(new MonsterData ( 23, "Wolf", 16, Beast, new MonsterAction[] { 
		                                                atk4, 
		                                                BuffAll1WoD6, 
		                                                atk6 
		                                            }));

		MonsterDatabase.Add(new MonsterData ( 24, "Dragon", 91, Beast, new MonsterAction[] { 
		                                                def15, 
		                                                atk8, 
		                                                atk10, 
		                                                healme10 
		                                            }));


		MonsterDatabase.Add(new MonsterData ( 25, "Necromancer", 26, Human, new MonsterAction[] {
		                                                BuffAll3Ud,
		                                                def8,
		                                                atk7,
		                                                HealAll10Ud
		                                            }));

		MonsterDatabase.Add(new MonsterData ( 26, "Looter", 13, Human, new MonsterAction[] {
		                                                atk7, 
		                                                def5, 
		                                                DiscardSimple
		                                            }));

    	// The effects in A1andD6 are a direct damage of 1 and a defend of 6.
    	MonsterDatabase.Add(new MonsterData ( 27, "Pikeman", 16, Human, new MonsterAction[] {
		                                                A1andD6,
		                                                A1and5
		                                            }));

		// Every Doctor move targets all monsters, and none of them attacks the player.
		MonsterDatabase.Add(new MonsterData ( 28, "Doctor", 40, Human, new MonsterAction[] {
		                                                HealEverybody,
		                                                HealEverybody6,
		                                                CleanseEveryone
		                                            }));

		MonsterDatabase.Add(new MonsterData ( 29, "Beast Master", 23, Human, new MonsterAction[] {
		                                                BuffAll1Be,
		                                                def6, 
		                                                atk5,
		                                            }));


		//The First Boss.
		FirstBossDatabase.Add(new MonsterData ( 0, "Femur, the skeleton king", 120, Undead, new MonsterAction[] {
		                                                AtkA8D8,
		                                                AtkA4D8,
		                                                AtkA4D8,
		                                                Buff2,
		                                                AtkA8D8,
		                                                AtkA4D8,
		                                                atk15,
		                                            }));

		//The Second Boss.
		SecondBossDatabase.Add(new MonsterData ( 0, "Vizzerdrix, the giant rabbit", 155, Beast, new MonsterAction[] {
		                                                multiHit,
		                                                Buff2,
		                                                def6,
		                                                multiHit,
		                                                def12,
		                                            }));

		//The Last Boss.
		FinalBossDatabase.Add(new MonsterData ( 0, "Forya, the first dragon", 200, Beast, new MonsterAction[] {
		                                                AtkA12D12, 
		                                                healme10, 
		                                                def15, 
		                                                AtkA8D8, 
		                                                atk15,
														AtkA12D12, 
		                                                healme10, 
		                                                def15, 
		                                                AtkA8D8, 
		                                                atk15,
		                                                AtkA12D12, healme10,
		                                                def15, 
		                                                AtkA8D8, 
		                                                atk15,
		                                                Buff2,
		                                            }));


		// We also create a text file to debug the data we generated here.
		using(StreamWriter sw = File.CreateText(DataPath)) {
			// Only regular monsters are written out; the three boss lists are left out of the
			// dump.
			foreach(MonsterData md in MonsterDatabase) {
				sw.WriteLine("Id:" + md.GetMonsterIndex());
				sw.WriteLine("Name:" + md.GetMonsterName());
				sw.WriteLine("Creature Type:" + md.GetMonsterType().TypeName);
				sw.WriteLine("Life:" + md.GetMonsterMaxLife());
				sw.WriteLine("Actions:");
				// Actions are numbered from 1, and each action's effect intentions are joined with
				// "; ".
				for(int i=0; i<md.GetMonsterActions().Count;i++) {
					string intention = "";
					foreach(MonsterEffect mef in md.GetMonsterActions()[i].ActionEffects) {
						intention += mef.GetIntention() + "; ";
					}
					sw.WriteLine(""+(i+1)+": "+intention);
				}
				sw.WriteLine("");
			}
		}
    }

	/// <summary>
	/// Get a monster by it's Id.
	/// </summary>
	/// <param name="_id">The Id that we need to locate.</param>
	/// <returns>A Monster Data with that Id.</returns>
	public MonsterData GetMonsterById(int _id) {
		// List.Find gives the first monster with this index, or null if there is none.
		return MonsterDatabase.Find(x => x.GetMonsterIndex().Equals(_id));
	}

	/// <summary>
	/// A function that gets a random boss based on the number of bosses after a boss fight.
	/// </summary>
	/// <param name="_bossesDefeated">The number of bosses that have already been defeated.</param>
	/// <returns>A monster data of the selected boss.</returns>
	public MonsterData GetBossFight(int _bossesDefeated) {
		// A value of 1 picks from the first boss list and 2 from the second. Any other value,
		// including 0 or 3 and above, falls through to the final boss list.
		if(_bossesDefeated == 1)
			return FirstBossDatabase[UnityEngine.Random.Range(0, FirstBossDatabase.Count)];
		if(_bossesDefeated == 2)
			return SecondBossDatabase[UnityEngine.Random.Range(0, FirstBossDatabase.Count)];	//No choice here.
		return FinalBossDatabase[UnityEngine.Random.Range(0, FirstBossDatabase.Count)];	//Not great, but it works.
	}
}
