/*
 * Each turn start, queues a times-two attack multiplier into QueuedAttackModifiers.
 */
using UnityEngine;

public class DoubleFirstAttackEveryTurn : CombatModifier
{
    public override void OnTurnBegin(CombatInstance combatInstance)
    {
        combatInstance.QueuedAttackModifiers.Add(new MultiplyAttackValueModifier(2));
    }
}
