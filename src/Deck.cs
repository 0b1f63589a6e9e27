/*
 * Holds a player's cards in two lists: RealDeckCards is the lasting deck that is saved and edited,
 * and TempDeckCards is the working copy that a combat draws from. ResetDeck rebuilds the working
 * copy from the real list and clears game and turn card modifiers, so it belongs before a combat's
 * draws. Both lists hold the same Card objects, so a modifier put on a drawn card is on the real
 * deck's card too.
 */
using System;
using System.Collections.Generic;

public class Deck
{
    private List<Card> RealDeckCards;
    private List<Card> TempDeckCards;

    public Deck()
    {
        RealDeckCards = new List<Card>();
        TempDeckCards = new List<Card>();
    }

    public void ResetDeck()
    {
        TempDeckCards = new List<Card>();
        foreach(Card card in RealDeckCards)
        {
            TempDeckCards.Add(card);
        }
        // At this point the working copy holds exactly the real cards, so clearing it wipes every
        // real card's game and turn modifiers.
        CleanGameModifiers();
        CleanTurnModifiers();
    }

    /// <summary>
    /// Fisher-Yates shuffle in place: as n counts down, position n is swapped with a random index k
    /// from 0 to n inclusive.
    /// </summary>
    public void ShuffleDeck()
    {
        Random rng = new Random();
        int n = TempDeckCards.Count;
        while (n > 1) {
            n--;
            int k = rng.Next(n + 1);
            Card value = TempDeckCards[k];
            TempDeckCards[k] = TempDeckCards[n];
            TempDeckCards[n] = value;
        }
    }

    public void TempAddCard(Card _card)
    {
        TempDeckCards.Add(_card);
    }

    public Card DrawCard()
    {
        // Draws from index 0, the top; on an empty working deck the list indexer throws
        // ArgumentOutOfRangeException.
        Card thisCard = TempDeckCards[0];
        TempDeckCards.Remove(thisCard);
        return thisCard;
    }

    public List<Card> GetTopCards(int _amt)
    {
        List<Card> thisList = new List<Card>();
        // Takes the smaller of _amt and the deck size from the top without removing anything, so
        // asking for 5 from 3 cards returns all 3.
        for(int i = 0; i < (TempDeckCards.Count >= _amt ? _amt : TempDeckCards.Count); i++)
        {
            thisList.Add(TempDeckCards[i]);
        }
        return thisList;
    }

    public void RemoveCard(Card card)
    {
        TempDeckCards.Remove(card);
    }

    public List<Card> GetCards()
    {
        // Returns the live list, not a copy, so changes by callers change the deck.
        return TempDeckCards;
    }

    public int GetCount()
    {
        return TempDeckCards.Count;
    }

    public void ShuffleInto(List<Card> _cards)
    {

        // Appends and then shuffles the whole deck, so the added cards are mixed in with the cards
        // already there.
        TempDeckCards.AddRange(_cards);
        ShuffleDeck();
    }

    public void CleanTurnModifiers()
    {
        foreach(Card card in TempDeckCards)
        {
            card.CleanTurnModifiers();
        }
    }

    public void CleanGameModifiers()
    {
        foreach(Card card in TempDeckCards)
        {
            card.CleanGameModifiers();
        }
    }



    public List<Card> GetRealCards()
    {
        return RealDeckCards;
    }

    public void ModifyAddCard(Card _card)
    {
        RealDeckCards.Add(_card);
    }

    public void ModifyRemoveCard(Card _card)
    {
        RealDeckCards.Remove(_card);
    }
    public DeckData GetThisData()
    {
        List<CardSaveData> data = new List<CardSaveData>();
        foreach(Card card in RealDeckCards)
        {
            data.Add(new CardSaveData(card.GetIndex(), card.GetName()));
        }
        return new DeckData(data.ToArray());
    }
}
