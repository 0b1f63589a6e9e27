/*
 * Heals the player one life when combat ends.
 */
using UnityEngine;

public class HealAfterCombatModifier : CombatModifier
{
    public override void OnCombatEnd(CombatInstance combatInstance)
    {
        combatInstance.player.GainLife(1);
    }
}
