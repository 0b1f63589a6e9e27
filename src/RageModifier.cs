/*
 * Adds a growing bonus to attacks: each OnDamageModify call raises it by one, and OnAttackModify
 * returns the running total.
 */
using UnityEngine;

public class RageModifier : CombatModifier
{
    int RageAmount;

    public RageModifier()
    {
        RageAmount =0;
    }

    public override int OnAttackModify(CombatInstance combatInstance)
    {
        return RageAmount;
    }

    public override int OnDamageModify(CombatInstance combatInstance, Monster actor)
    {
        RageAmount ++;
        return 0;
    }
}
