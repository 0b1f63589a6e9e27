/*
 * Adds a constant fixed at construction to attack value; the base hook returns zero.
 */
using UnityEngine;

public class AddAttackValueModifier : CombatModifier
{
    int ModifierValue;
    public AddAttackValueModifier(int _amt)
    {
        ModifierValue = _amt;
    }
    
    public override int OnAttackModify(CombatInstance combatInstance)
    {
        return ModifierValue;
    }
}
