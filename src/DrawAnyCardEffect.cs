/*
 * Card effect that shuffles the graveyard into the deck, then lets the player pick any deck card
 * to move into the hand. Because DoFX runs on a worker task through CardEffect.OnPlay, it queues
 * the modal on Unity's main thread and polls ModalSelection every 50 ms until the UI sets it.
 */
using System.Collections.Generic;
using UnityEngine;

public class DrawAnyCardEffect : CardEffect
{
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        currentCombat.PlayerDeck.ShuffleInto(currentCombat.Graveyard);
        // A new list is assigned because the old graveyard's cards are now in the deck.
        currentCombat.Graveyard = new List<Card>();

        List<Card> options = currentCombat.PlayerDeck.GetCards();

        // With an empty deck there is nothing to choose, so no modal is opened.
        if (options.Count == 0)
        {
            return;
        }

        UnityMainThread.worker.AddJob(delegate ()
        {
            currentCombat.Controller.InitializeModal(options);
        });

        while (currentCombat.ModalSelection == null)
        {
            System.Threading.Tasks.Task.Delay(50).Wait();
        }
        currentCombat.PlayerHand.Add(currentCombat.ModalSelection);
        currentCombat.PlayerDeck.RemoveCard(currentCombat.ModalSelection);
        // Cleared so that the next pick waits for a fresh choice.
        currentCombat.ModalSelection = null;
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return GetText(card);
    }

    public override string GetText(Card card)
    {
        return "Shuffle your graveyard in your deck, then pick a card from your deck to draw";
    }

    public override bool RequiresTarget()
    {
        return false;
    }
}
