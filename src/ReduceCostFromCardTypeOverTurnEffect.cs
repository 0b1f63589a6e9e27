/*
 * Card effect that gives each card of a chosen type currently in the player's hand a turn-scoped
 * cost modifier, so cards drawn later are not affected. The amount is signed: a negative value
 * lowers cost and a positive one raises it, matching the text.
 */
using UnityEngine;

public class ReduceCostFromCardTypeOverTurnEffect : CardEffect
{
    private CardType TypeToChange;
    private int ChangeAmount;
    public ReduceCostFromCardTypeOverTurnEffect(CardType _type, int _amt)
    {
        TypeToChange = _type;
        ChangeAmount = _amt;
    }

    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        foreach(Card handCard in currentCombat.PlayerHand)
        {
            if(handCard.GetCardType() == TypeToChange)
            {
                // Turn modifiers are the ones Deck.CleanTurnModifiers clears, and each play adds
                // another one to a matching card.
                handCard.AddTurnModifier(new AddOrRemoveCostCardModifier(ChangeAmount));
            }
        }
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return GetText(card);
    }

    public override string GetText(Card card)
    {
        return TypeToChange + " cards cost " + (ChangeAmount > 0 ? ChangeAmount + " more" : (-ChangeAmount) + " less")+ " this turn";
    }
    public override bool RequiresTarget()
    {
        return false;
    }
}
