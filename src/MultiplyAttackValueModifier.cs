/*
 * Supplies a fixed damage factor through OnAttackMultiplyDamage; e.g. constructed with 2, it
 * returns 2.
 */
using UnityEngine;

public class MultiplyAttackValueModifier : CombatModifier
{
    int ModifierValue;
    public MultiplyAttackValueModifier(int _amt)
    {
        ModifierValue = _amt;
    }
    
    public override int OnAttackMultiplyDamage(CombatInstance combatInstance)
    {
        return  ModifierValue;
    }

}
