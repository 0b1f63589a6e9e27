/*
 * Runtime state of one monster in combat: current life, current defense, a queue of actions copied
 * from its data, and four modifier lists. Effects read the next action through GetFirst, and the
 * four lists are merged by GetAllModifiersAndStatus whenever damage or defense is computed.
 * Incoming damage is adjusted by those modifiers and absorbed by defense before life; NewTurn
 * clears defense and ticks each status down.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Monster : GameComponent
{
	MonsterData ThisData;
	int MonsterCurrentLife;
	List<MonsterAction> ActionQueue;
	int MonsterCurrentDefense;

	List<MonsterModifier> MonsterModifiers = new List<MonsterModifier>();
	List<MonsterModifier> TurnModifiers = new List<MonsterModifier>();
	List<MonsterStatus> ThisMonsterStatus = new List<MonsterStatus>();
	List<StackableMonsterModifier> StackableMonsterModifiers = new List<StackableMonsterModifier>();

	public Monster(MonsterData _data)
	{
		ThisData = _data;
		MonsterCurrentLife = ThisData.GetMonsterMaxLife();
		MonsterCurrentDefense = 0;
		ResetQueue();
		// The bound calls Random.Range again on every pass against a queue that shrinks, stopping
		// at the first draw not above i; the int overload excludes its maximum, so at least one
		// action stays and the monster may start part way through its cycle.
		for (int i = 0; i < Random.Range(0, ActionQueue.Count); i++)
		{
			RemoveFirst();
		}
	}
	public MonsterAction GetFirst()
	{
		// An empty queue is refilled from the data, so the actions repeat in order once exhausted.
		if (ActionQueue.Count == 0) { ResetQueue(); }
		return ActionQueue[0];
	}
	public void RemoveFirst()
	{
		ActionQueue.RemoveAt(0);
	}
	void ResetQueue()
	{
		// GetMonsterActions returns a new list each call, so removing from the queue leaves the
		// data untouched.
		ActionQueue = ThisData.GetMonsterActions();
	}

	public string GetMonsterName()
	{
		return ThisData.GetMonsterName();
	}
	public int GetMonsterCurrentLife()
	{
		return MonsterCurrentLife;
	}
	public int GetMonsterTotalLife()
	{
		return ThisData.GetMonsterMaxLife();
	}
	public List<MonsterModifier> GetAllModifiersAndStatus()
	{
		List<MonsterModifier> total = new List<MonsterModifier>();
		total.AddRange(MonsterModifiers);
		total.AddRange(TurnModifiers);
		total.AddRange(ThisMonsterStatus);
		total.AddRange(StackableMonsterModifiers);
		return total;
	}
	public List<MonsterStatus> GetStatus()
	{
		return ThisMonsterStatus;
	}
	public void TakeDamage(int _dmg)
	{
		int TotalDamage = _dmg;
		foreach (MonsterModifier m in GetAllModifiersAndStatus())
		{
			// Flat changes are summed before any multiplier, and each multiplier is rounded after
			// its step: 10 damage with Vulnerable gives 15, and a defense of 6 then absorbs 6 so
			// life drops by 9.
			TotalDamage += m.OnMonsterGetAttackedModify();
		}
		foreach (MonsterModifier m in GetAllModifiersAndStatus())
		{
			TotalDamage = Mathf.RoundToInt(TotalDamage * m.OnMonsterGetAttackedMultiply());
		}
		foreach (MonsterModifier m in GetAllModifiersAndStatus())
		{
			m.OnMonsterGetAttackedTrigger();
		}

		// Defense absorbs first and only the excess reaches life; defense ends at zero, never
		// below.
		if (MonsterCurrentDefense >= TotalDamage)
		{
			MonsterCurrentDefense -= TotalDamage;
			return;
		}
		else
		{
			TotalDamage -= MonsterCurrentDefense;
			MonsterCurrentDefense = 0;
			MonsterCurrentLife -= TotalDamage;
		}
	}
	public void Heal(int _heal)
	{
		// Capped at the data's maximum: a monster at 18 of 20 healed by 5 ends at 20.
		MonsterCurrentLife = MonsterCurrentLife + _heal > GetMonsterTotalLife() ? GetMonsterTotalLife() : MonsterCurrentLife + _heal;
	}
	public void Defend(int _amt)
	{
		MonsterCurrentDefense += _amt;
	}
	public int GetCurrentDefense()
	{
		return MonsterCurrentDefense;
	}
	public void ResetDefense()
	{
		MonsterCurrentDefense = 0;
	}

	public string GetMonsterIntent()
	{
		string _typeEffects = "";
		foreach (MonsterEffect e in GetFirst().ActionEffects)
		{
			_typeEffects += e.GetIntention(this) + "; ";
		}
		return _typeEffects;
	}

	public string GetMonsterModifiersText()
	{
		string _typeEffects = "";
		foreach (MonsterModifier e in GetAllModifiersAndStatus())
		{
			_typeEffects += e.GetModifierText() + "; ";
		}
		return _typeEffects;
	}
	public void AddStackableModifier(StackableMonsterModifier _mod, bool for_turn)
	{
		bool isNew = true;
		for (int i = 0; i < StackableMonsterModifiers.Count; i++)
		{
			// With for_turn true the merge is skipped and the modifier is added as its own entry.
			if(for_turn) { break; }
			if (!isNew) { break; }
			// Matches on the exact runtime class and merges into the first match only, by adding
			// Stack.
			if (StackableMonsterModifiers[i].GetType().Equals(_mod.GetType()))
			{
				isNew = false;
				StackableMonsterModifiers[i].Stack += _mod.Stack;
			}
		}
		if (isNew)
		{
			StackableMonsterModifiers.Add(_mod);
		}
	}
	public void NewStatus(MonsterStatus _status)
	{
		bool isNew = true;
		for (int i = 0; i < ThisMonsterStatus.Count; i++)
		{
			if (!isNew) { break; }
			// A status whose class is already present is extended by adding TurnsLeft instead of
			// adding a second entry.
			if (ThisMonsterStatus[i].GetType().Equals(_status.GetType()))
			{
				isNew = false;
				ThisMonsterStatus[i].TurnsLeft += _status.TurnsLeft;
			}
		}
		if (isNew)
		{
			ThisMonsterStatus.Add(_status);
		}
	}
	public void RemoveStatus(MonsterStatus status)
	{
		ThisMonsterStatus.Remove(status);
	}
	public List<MonsterModifier> GetMonsterCurrentStatus()
	{
		return MonsterModifiers;
	}
	public void NewTurn(CombatInstance combatInstance)
	{
		ResetDefense();
		// A status's NewTurn returns -1 after removing itself, cancelling the i++; with Weak(1)
		// then Vulnerable(2), Weak is removed, i stays 0 and Vulnerable, now at index 0, is still
		// ticked.
		for (int i = 0; i < ThisMonsterStatus.Count; i += ThisMonsterStatus[i].NewTurn(this,combatInstance), i++)
		{
		}
	}
	public MonsterType GetMonsterType()
	{
		return ThisData.GetMonsterType();
	}

}
public class MonsterAction
{
	public MonsterEffect[] ActionEffects;
	public MonsterAction(MonsterEffect[] _fxs)
	{
		ActionEffects = _fxs;
	}
}
