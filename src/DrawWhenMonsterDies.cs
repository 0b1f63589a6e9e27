/*
 * Draws one card each time a monster dies in combat.
 */
using UnityEngine;

public class DrawWhenMonsterDies : CombatModifier
{
    public override void WhenAMonsterDies(CombatInstance combatInstance)
    {
        combatInstance.DrawCards(1);
    }
}
