/*
 * Card effect that moves cards from the combat's graveyard straight into the player's hand, and
 * needs no target.
 */
using System.Collections.Generic;
using UnityEngine;
public class DrawFromGraveyardEffect : CardEffect
{
    int Amount;
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        List<Card> CurrentGraveyard = currentCombat.Graveyard;
        // Clamped to the graveyard size: Amount 3 with 2 cards there moves 2, and an empty
        // graveyard moves none.
        int toDraw = CurrentGraveyard.Count >= Amount ? Amount : CurrentGraveyard.Count;
        for (int i = 0; i < toDraw; i++)
        {
            // Takes the last card on each pass, so the most recently added cards return first; the
            // list is the combat's own, so removal shrinks it directly.
            Card drawnCard = CurrentGraveyard[CurrentGraveyard.Count - 1];
            CurrentGraveyard.Remove(drawnCard);
            currentCombat.PlayerHand.Add(drawnCard);
        }
    }
    public DrawFromGraveyardEffect(int _amt)
    {
        Amount = _amt;
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return GetText(card);
    }

    public override string GetText(Card card)
    {
        return "Draw " + Amount + " from graveyard";
    }

    public override bool RequiresTarget()
    {
        return false;
    }
}
