/*
 * Draws one card when a played card matches the type given at construction; other types draw
 * nothing.
 */
using UnityEngine;

public class DrawOnPlayCardTypeModifier : CombatModifier
{

    CardType ThisType;

    public DrawOnPlayCardTypeModifier(CardType cardType)
    {
        this.ThisType = cardType;
    }

    public override void OnCardPlay(CombatInstance combatInstance, Card card)
    {
        if(card.GetCardType() == ThisType)
        {
            combatInstance.DrawCards(1);
        }

    }
}
