/*
 * Records the player's defense minus a fixed amount before the turn begins and grants that back at
 * turn start.
 */
using UnityEngine;

public class PreserveDefenseModifier : CombatModifier
{
    private int TakeAwayAmount;
    private int ToSum;
    public PreserveDefenseModifier(int takeaway_amount)
    {
        TakeAwayAmount = takeaway_amount;
    }

    public override void OnTurnBegin(CombatInstance combatInstance)
    {
        combatInstance.player.GainDefense(ToSum);
    }

    public override void BeforeTurnBegin(CombatInstance combatInstance)
    {
        // Floored at zero: defense 7 with take-away 3 stores 4; defense 2 stores 0.
        ToSum = combatInstance.player.GetPlayerDefense() -TakeAwayAmount > 0? combatInstance.player.GetPlayerDefense() -TakeAwayAmount : 0;
    }
}
