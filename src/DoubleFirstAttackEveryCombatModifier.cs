/*
 * At combat begin, adds a times-two multiplier to the combat's next-attack modifiers.
 */
using UnityEngine;

public class DoubleFirstAttackEveryCombatModifier : CombatModifier
{
    public override void OnCombatBegin(CombatInstance combatInstance)
    {
        combatInstance.NextAttackModifiers.Add(new MultiplyAttackValueModifier(2));
    }
}
