/*
 * Monster effect that strips every Weak and Vulnerable status from every monster in the combat,
 * leaving other statuses in place.
 */
using System.Collections.Generic;
using UnityEngine;

public class MonsterRemoveAllDebufsEffect : MonsterEffect
{
	public override void DoFX(CombatInstance combatInstance, Monster this_monster)
	{
		foreach(Monster m in combatInstance.monsters)
		{
			// Iterates over a copy, because removing from a List while foreach enumerates it
			// throws.
			foreach(MonsterStatus s in new List<MonsterStatus>(m.GetStatus()))
			{
				if(s.GetType().Equals(typeof(WeakMonsterModifier)) || s.GetType().Equals(typeof(VulnerableMonsterModifier)))
				{
					m.RemoveStatus(s);
				}
			}
		}
	}

    public override string GetIntention(Monster this_monster)
    {
        return GetIntention();
    }

    public override string GetIntention()
    {
        return "Remove every enemiy debuff";
    }
}
