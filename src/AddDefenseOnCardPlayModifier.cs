/*
 * Grants the player a fixed amount of defense whenever any card is played, whatever its type.
 */
using UnityEngine;

public class AddDefenseOnCardPlayModifier : CombatModifier
{

    int DefenseAmount;
    public AddDefenseOnCardPlayModifier(int _amt)
    {
        DefenseAmount = _amt;
    }

    public override void OnCardPlay(CombatInstance combatInstance, Card card)
    {
        combatInstance.player.GainDefense(DefenseAmount);
    }

}
