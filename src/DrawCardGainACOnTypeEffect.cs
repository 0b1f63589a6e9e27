/*
 * Card effect that draws one card and, if that card's type equals the stored CardType, gives the
 * player one action point; the text prints the enum name of the type.
 */
using UnityEngine;

public class DrawCardGainACOnTypeEffect : CardEffect
{
    private CardType ThisType;
    public DrawCardGainACOnTypeEffect(CardType _type)
    {
        ThisType = _type;
    }

    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        // The draw happens whatever the type; only the bonus depends on the type.
        if (currentCombat.DrawCard().GetCardType() == ThisType) {
            currentCombat.player.AddActionPoints(1);
        }
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return GetText(card);
    }

    public override string GetText(Card card)
    {
        return "Draw a card, gain 1 AC if the card is a " + ThisType;
    }

    public override bool RequiresTarget()
    {
        return false;
    }
}
