/*
 * Gives the player one action point each time a monster dies.
 */
using UnityEngine;

public class AddAcWhenMonsterDies : CombatModifier
{
    public override void WhenAMonsterDies(CombatInstance combatInstance)
    {
        combatInstance.player.AddActionPoints(1);
    }
}
