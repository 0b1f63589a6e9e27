/*
 * Grants a fixed amount of defense when a played card matches the card type given at construction.
 */
using UnityEngine;

public class AddDefenseOnPlayCardTypeModifier : CombatModifier
{

    int DefenseAmount;
    CardType ThisType;
    public AddDefenseOnPlayCardTypeModifier(CardType _type,int _amt)
    {
        ThisType = _type;
        DefenseAmount = _amt;
    }

    public override void OnCardPlay(CombatInstance combatInstance, Card card)
    {
        // Cards of other types do nothing.
        if(card.GetCardType() == ThisType)
        {
            combatInstance.player.GainDefense(DefenseAmount);
        }

    }

}
