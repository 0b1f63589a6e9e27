/*
 * Effects that change cards in the deck, hand and graveyard, or that cost life. DiscardEffect and
 * ProphecyEffect both hand a list of cards to the modal through UnityMainThread.worker. They then
 * block the calling thread, checking currentCombat.ModalSelection every 50 ms. Once it is set,
 * they act on the chosen card and clear ModalSelection back to null. The wait ends only when
 * something else sets ModalSelection, as PickCardModalManager.ConfirmSelectedCard does.
 */
using System.Collections.Generic;
using UnityEngine;

public class DazedEffect : CardEffect
{
    int Quantity;
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        for (int x = 0; x < Quantity; x++)
        {
            // Quantity cards are added one at a time, then a single shuffle mixes them in. A
            // Quantity of 0 or less adds nothing but still shuffles.
            currentCombat.AddCardToCombatDeck(10000);
        }
        currentCombat.ShuffleDeck();
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return GetText(card);
    }

    public override string GetText(Card card)
    {
        return "Dazed (" + Quantity + ")";
    }

    public override bool RequiresTarget()
    {
        return false;
    }

    public DazedEffect(int quantity)
    {
        Quantity = quantity;
    }
}

public class DiscardEffect : CardEffect
{
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        // Works on a copy of the hand, so removing the selected card from the options leaves
        // PlayerHand itself unchanged.
        List<Card> options = new List<Card>();
        options.AddRange(currentCombat.PlayerHand);
        options.Remove(currentCombat.player.Controller.combatController.SelectedCard);

        //If playing discard with only this card in hand, fizzle
        if (options.Count == 0) return;
        UnityMainThread.worker.AddJob(() => {
            currentCombat.Controller.InitializeModal(options);
        });

        // Polls every 50 ms. The method does not return until a selection exists.
        while (currentCombat.ModalSelection == null) {
            System.Threading.Tasks.Task.Delay(50).Wait();
        }
        currentCombat.PlayerHand.Remove(currentCombat.ModalSelection);
        currentCombat.Graveyard.Add(currentCombat.ModalSelection);
        // Resetting to null makes the next modal effect wait for a fresh choice instead of reusing
        // this one.
        currentCombat.ModalSelection = null;
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return GetText(card);
    }

    public override string GetText(Card card)
    {
        return "Discard a Card";
    }

    public override bool RequiresTarget()
    {
        return false;
    }

    public DiscardEffect()
    {

    }
}

public class PayLifeEffect : CardEffect
{
    int LifeAmount;
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        currentCombat.player.LoseLife(LifeAmount);
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return GetText(card);
    }

    public override string GetText(Card card)
    {
        return "Pay " + LifeAmount + " life";
    }

    public override bool RequiresTarget()
    {
        return false;
    }

    public PayLifeEffect(int _amt)
    {
        LifeAmount = _amt;
    }
}

/// <summary>
/// Does nothing when played and needs no target.
/// </summary>
public class NoEffect : CardEffect
{
    public override void DoFX(CombatInstance currentCombat, Card card)
    {

    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return "No effect";
    }

    public override string GetText(Card card)
    {
        return "No effect";
    }

    public override bool RequiresTarget()
    {
        return false;
    }

    public NoEffect()
    {

    }
}

public class ProphecyEffect : CardEffect
{
    int Amount;
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        // GetTopCards(Amount) supplies the choices. An empty result ends the effect before any
        // modal opens.
        List<Card> options = currentCombat.PlayerDeck.GetTopCards(Amount);
        if (options.Count == 0) return;

        UnityMainThread.worker.AddJob(() => {
            currentCombat.Controller.InitializeModal(options);
        });

        while (currentCombat.ModalSelection == null) {
            System.Threading.Tasks.Task.Delay(50).Wait();
        }
        //Return the selected card to the hand
        currentCombat.PlayerHand.Add(currentCombat.ModalSelection);
        //Remove the selected card from the deck
        currentCombat.PlayerDeck.RemoveCard(currentCombat.ModalSelection);
        // Cleared for the same reason as in DiscardEffect, so a later pick waits for a new choice.
        currentCombat.ModalSelection = null;
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return GetText(card);
    }

    public override string GetText(Card card)
    {
        return "Prophecy (" + Amount + ")";
    }

    public override bool RequiresTarget()
    {
        return false;
    }

    public ProphecyEffect(int _amt)
    {
        Amount = _amt;
    }
}
