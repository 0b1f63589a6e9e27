/*
 * Gives the player a fixed number of action points, set at construction, at each turn start.
 */
using UnityEngine;

public class AddACOnTurnModifier : CombatModifier
{
    int ACAmount;

    public AddACOnTurnModifier(int _amt)
    {
        this.ACAmount = _amt;
    }
    public override void OnTurnBegin(CombatInstance combatInstance)
    {
        combatInstance.player.AddActionPoints(ACAmount);
    }
}
