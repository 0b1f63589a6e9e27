/*
 * Draws one card through DrawCard when combat begins.
 */
using UnityEngine;

public class DrawOnCombataBeginModifier : CombatModifier
{
    public override void OnCombatBegin(CombatInstance combatInstance)
    {
        combatInstance.DrawCard();
    }
}
