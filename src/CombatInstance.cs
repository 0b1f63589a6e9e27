/*
 * Holds the live state of one combat: the monsters built from their data, the player's deck, hand
 * and graveyard, and several modifier lists. The constructor builds the monsters, resets the
 * player, shuffles and draws the opening hand, fires OnCombatBegin on every active modifier and
 * then adds round-based buffs to each monster. NewTurn moves queued modifiers into the
 * current-turn lists, so a modifier queued during one turn applies throughout the next. DrawCard
 * refills the deck from the graveyard whenever the deck is empty.
 */
using System.Collections.Generic;
using UnityEngine;

public class CombatInstance
{
    public CombatController Controller;
    RunController runController;
    public PlayerController player;
    public List<Monster> monsters = new List<Monster>();

    public List<Card> PlayerHand = new List<Card>();
    public List<Card> Graveyard = new List<Card>();
    public List<Card> ActivePowers = new List<Card>();
    public Card ModalSelection;
    public bool PlayedAttackThisTurn = false;
    public List<CombatModifier> CombatModifiers = new List<CombatModifier>();
    /// <summary>
    /// Rebuilt by every NewTurn from QueuedTurnModifiers, so each entry lasts exactly one turn.
    /// </summary>
    public List<CombatModifier> TurnModifiers = new List<CombatModifier>();
    public List<CombatModifier> QueuedTurnModifiers = new List<CombatModifier>();
    /// <summary>
    /// Returned only by the CardType overload of GetAllActiveModifiers, and only for attack cards.
    /// </summary>
    public List<CombatModifier> NextAttackModifiers = new List<CombatModifier>();
    public List<CombatModifier> QueuedAttackModifiers = new List<CombatModifier>();
    public List<CardModifier> GlobalCardModifiers = new List<CardModifier>();
    public List<CardModifier> GlobalNextAttackCardModifiers = new List<CardModifier>();
    public List<CardModifier> GlobalQueuedCardModifiers = new List<CardModifier>();
    public Deck PlayerDeck;
    public Monster Target;

    public CombatInstance(MonsterData[] _monsters, PlayerController _player, int CurrentRound, CombatController _Controller, RunController _run)
    {
        runController = _run;
        Controller = _Controller;
        ModalSelection = null;
        // One Monster per data entry, in array order; each gets its own life, defense and action
        // queue.
        for (int i = 0; i < _monsters.Length; i++)
        {
            monsters.Add(new Monster(_monsters[i]));
        }

        player = _player;
        player.ResetDefense();
        player.SetDefaultAP();
        PlayerDeck = _player.GetPlayerDeck();
        PlayerDeck.ResetDeck();
        // The deck is shuffled and the opening hand drawn before OnCombatBegin, so modifiers see
        // the hand.
        ShuffleDeck();
        DrawCards(player.GetHandSize());

        //combat modifiers start
        foreach (CombatModifier m in GetAllActiveModifiers())
        {
            m.OnCombatBegin(this);
        }
        //combat modifiers end
        // Integer division already floors, so each full ten rounds gives one stack of +1 attack
        // and +1 defense per monster. Round 25 gives two stacks, and rounds 0 to 9 give none.
        int howManyBuffs = Mathf.FloorToInt(CurrentRound / 10);
        for (int i = 0; i < howManyBuffs; i++)
        {
            foreach (Monster m in monsters)
            {
                // Passing false merges into an existing buff of the same class, so round 30 leaves
                // each monster with one attack buff of Stack 3 rather than three separate buffs.
                m.AddStackableModifier(new AttackBuffMonsterModifier(1), false);
                m.AddStackableModifier(new DefenseBuffMonsterModifier(1), false);
            }
        }
    }
    public void NewTurn()
    {


        // The current lists are replaced and filled from the queues, then the queues are replaced
        // with empty lists; a modifier queued before one NewTurn call is active until the
        // following call drops it.
        PlayedAttackThisTurn = false;
        TurnModifiers = new List<CombatModifier>();
        NextAttackModifiers = new List<CombatModifier>();
        GlobalNextAttackCardModifiers = new List<CardModifier>();

        TurnModifiers.AddRange(QueuedTurnModifiers);
        NextAttackModifiers.AddRange(QueuedAttackModifiers);
        GlobalNextAttackCardModifiers.AddRange(GlobalQueuedCardModifiers);

        QueuedAttackModifiers = new List<CombatModifier>();
        QueuedTurnModifiers = new List<CombatModifier>();
        GlobalQueuedCardModifiers = new List<CardModifier>();

        // Cards in hand, graveyard and deck are cleaned; cards in ActivePowers and ModalSelection
        // are not touched.
        foreach (Card c in PlayerHand)
        {
            c.CleanTurnModifiers();
        }
        foreach (Card c in Graveyard)
        {
            c.CleanTurnModifiers();
        }
        PlayerDeck.CleanTurnModifiers();
    }

    public List<CombatModifier> GetAllActiveModifiers()
    {
        // Builds a new list on each call from combat-wide modifiers, this turn's modifiers and one
        // modifier per run relic; NextAttackModifiers is left out here.
        List<CombatModifier> total = new List<CombatModifier>();
        total.AddRange(CombatModifiers);
        total.AddRange(TurnModifiers);

        //relics
        foreach (Relic r in runController.RunRelics)
        {
            total.Add(r.GetRelicModifier());
        }

        return total;
    }
    public List<CombatModifier> GetAllActiveModifiers(CardType _type)
    {
        List<CombatModifier> total = new List<CombatModifier>();
        total.AddRange(GetAllActiveModifiers());
        if (_type == CardType.Attack)
        {
            total.AddRange(NextAttackModifiers);
        }
        return total;
    }
    public void DrawCards(int _amt)
    {
        for (int x = 0; x < _amt; x++)
        {
            DrawCard();
        }
    }
    public Card DrawCard()
    {
        // On an empty deck the graveyard is shuffled into it and Graveyard is pointed at a new
        // empty list, so a reference to the old list no longer sees the combat's graveyard.
        if (PlayerDeck.GetCount() <= 0)
        {
            PlayerDeck.ShuffleInto(Graveyard);
            Graveyard = new List<Card>();
        }
        Card DrawnCard = PlayerDeck.DrawCard();
        PlayerHand.Add(DrawnCard);
        return DrawnCard;
    }
    public int GetDeckCount()
    {
        return PlayerDeck.GetCount();
    }
    public void ShuffleDeck()
    {
        PlayerDeck.ShuffleDeck();
    }
    public void AddCardToCombatDeck(Card _card)
    {
        PlayerDeck.TempAddCard(_card);
    }
    public void AddCardToCombatDeck(int _id)
    {
        // Builds a fresh Card from the card data found by id, with null as its second argument,
        // then adds it like the other overload.
        Card _card = new Card(player.Controller.cardDataController.GetCardById(_id), null);
        PlayerDeck.TempAddCard(_card);
    }
}
