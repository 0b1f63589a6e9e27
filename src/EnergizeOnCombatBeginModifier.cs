/*
 * Gives the player one action point when combat begins.
 */
using UnityEngine;

public class EnergizeOnCombatBeginModifier : CombatModifier
{
    public override void OnCombatBegin(CombatInstance combatInstance)
    {
        combatInstance.player.AddActionPoints(1);
    }
}
