/*
 * Fixed description of a monster kind: index, name, type, maximum life and an ordered array of
 * actions, read by Monster when a combat builds one.
 */
using System.Collections.Generic;
using UnityEngine;

public class MonsterData
{
	int MonsterIndex;
	string MonsterName;
	MonsterType ThisMonsterType;
	int MonsterMaxLife;
	MonsterAction[] MonsterActions;
	
	public MonsterData(int _id, string _name, int _life, MonsterType _type, MonsterAction[] _acts)
	{
		MonsterIndex = _id;
		MonsterName = _name;
		MonsterMaxLife = _life;
		MonsterActions = _acts;
		ThisMonsterType = _type;
	}
	public int GetMonsterIndex() { return MonsterIndex; }
	public string GetMonsterName() { return MonsterName; }
	public int GetMonsterMaxLife() { return MonsterMaxLife; }
	public MonsterType GetMonsterType()
	{
		return ThisMonsterType;
	}
	public List<MonsterAction> GetMonsterActions()
	{
		List<MonsterAction> actions = new List<MonsterAction>();
		// Copies the array into a new list each call, so a Monster can remove actions from its
		// queue without changing the data; the action objects themselves are shared.
		for (int i = 0; i < MonsterActions.Length; i++)
		{
			actions.Add(MonsterActions[i]);
		}
		return actions; 
	}
}
