/*
 * Base for every monster action effect: DoFX applies it, and the two GetIntention overloads give
 * its preview text with or without a specific monster.
 */
using UnityEngine;

public abstract class MonsterEffect
{
    public abstract void DoFX(CombatInstance combatInstance, Monster this_monster);
    public abstract string GetIntention(Monster this_monster);
    public abstract string GetIntention();
}
