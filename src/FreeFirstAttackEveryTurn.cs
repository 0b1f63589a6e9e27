/*
 * Before each turn begins, queues a global card modifier that multiplies Attack card cost by zero.
 */
using UnityEngine;

public class FreeFirstAttackEveryTurn : CombatModifier
{
    public override void BeforeTurnBegin(CombatInstance combatInstance)
    {
        combatInstance.GlobalQueuedCardModifiers.Add(new MultiplyTypeCostCardModifier(0,CardType.Attack));
    }

    public override void OnTurnBegin(CombatInstance combatInstance)
    {

    }
}
