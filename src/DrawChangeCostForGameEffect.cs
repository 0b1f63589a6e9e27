/*
 * Card effect that draws one card and attaches a game-scoped cost modifier to it; game modifiers
 * are among those that Deck.ResetDeck clears.
 */
using UnityEngine;

public class DrawChangeCostForGameEffect : CardEffect
{
    private int ChangeAmount;
    public DrawChangeCostForGameEffect(int _amt)
    {
        ChangeAmount = _amt;
    }

    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        currentCombat.DrawCard().AddGameModifier(new AddOrRemoveCostCardModifier(ChangeAmount));
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return GetText(card);
    }

    public override string GetText(Card card)
    {
        // A positive amount reads "Add 2"; anything else reads "Subtract" with the sign flipped,
        // so −1 reads "Subtract 1" and 0 reads "Subtract 0".
        return "Draw a card and "+ (ChangeAmount > 0 ? "Add " +ChangeAmount : "Subtract " + -(ChangeAmount)) + " to its cost for this combat";
    }
    public override bool RequiresTarget()
    {
        return false;
    }
}
