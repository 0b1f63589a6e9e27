/*
 * Deals a fixed amount of damage to the acting monster each time OnDamageModify runs, adding
 * nothing to the damage.
 */
using UnityEngine;

public class RetaliateModifier : CombatModifier
{
    int RetaliationAmount;

    public RetaliateModifier(int _amt)
    {
        this.RetaliationAmount = _amt;
    }

    public override int OnDamageModify(CombatInstance combatInstance, Monster actor)
    {
        actor.TakeDamage(RetaliationAmount);
        return 0;
    }

}
