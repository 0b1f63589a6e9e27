/*
 * Serializable records for one run. They hold the chosen class names, the rounds survived and
 * every card pick offer with the option taken. They also hold the final deck, each event choice
 * and the game version string. Nested types use only arrays, ints, strings and bools.
 */
using System;

[Serializable]
public class RunData
{
    public string[] Classes;
    /// <summary>
    /// ClassSelectionController treats the run with the highest Rounds as the best run.
    /// </summary>
    public int Rounds;
    public PickData[] Picks;
    public DeckData RunDeck;
    public EventPickData[] EventPicks;
    public string GameVersion;

    public RunData(string[] _classes, int _rounds, PickData[] _picks, DeckData _deck, EventPickData[] event_picks, string _version) 
    {
        Classes = _classes;
        Rounds = _rounds;
        Picks = _picks;
        RunDeck = _deck;
        EventPicks = event_picks;
        GameVersion = _version;
    }
}

[Serializable()]
public class PickData
{
    public PickCardData[] PickOptions;

    public PickData(PickCardData[] _ops)
    {
        PickOptions = _ops;
    }
}

[Serializable()]
public class PickCardData
{
    public CardSaveData ThisCardData;
    /// <summary>
    /// True for the option that was taken from its pick offer.
    /// </summary>
    public bool Picked;

    public PickCardData(int _id, string _name, bool _pick)
    {
        ThisCardData = new CardSaveData(_id, _name);
        Picked = _pick;
    }
}

[Serializable()]
public class DeckData
{
    public CardSaveData[] DeckCards;

    public DeckData(CardSaveData[] _cards)
    {
        DeckCards = _cards;
    }
}

[Serializable()]
public class CardSaveData
{
    public int CardID;
    public string CardName;

    public CardSaveData(int _id, string _name)
    {
        CardID = _id; 
        CardName = _name;
    }
}

[Serializable()]
public class EventPickData
{
    public SingleEventPickData[] Events;

    public EventPickData(SingleEventPickData[] _events)
    {
        Events = _events;
    }
}

[Serializable()]
public class SingleEventPickData
{
    public int EventId;
    public string EventName;
    public bool Picked;

    public SingleEventPickData(int _id, string _name, bool _picked)
    {
        EventId = _id;
        EventName = _name;
        Picked = _picked;
    }
}
