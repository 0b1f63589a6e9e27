/*
 * Holds the player's state for one run: deck, life, action points, hand size, defense and chosen
 * classes.
 */
using System.Collections.Generic;

public class Player
{
    public Deck PlayerDeck;
    public int TotalLife, CurrentLife;
    public int TotalActionPoints, CurrentActionPoints;
    public int HandSize;
    public int CurrentDefense;

    public List<CharacterClass> PlayerClasses;

    /// <summary>
    /// A new player starts at 30 of 30 life, 3 action points, hand size 5, zero defense and a new
    /// Deck.
    /// </summary>
    public Player(List<CharacterClass> _classes) 
    {
        TotalLife = 30;
        CurrentLife = TotalLife;
        TotalActionPoints = 3;
        CurrentActionPoints = TotalActionPoints;
        PlayerDeck = new Deck();
        HandSize = 5;
        CurrentDefense = 0;
        PlayerClasses = _classes;
    }
}
