using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Stores what happens to this card instance after the turn it is in ends, and to optionally implement card modifications.
/// </summary>
public abstract class AfterTurnBehavior
{
    /// <summary>
    /// Returns -1 when the card left the hand and 0 when it stayed.
    /// </summary>
    public abstract int Action(Card thisCard, CombatInstance combatInstance);

    public virtual string GetAfterPlayBehaviorText()
    {
        return "";
    }
}

/// <summary>
/// <para>Goes to the graveyard</para>
/// </summary>
public class DefaultAfterTurnBehavior : AfterTurnBehavior
{
    public override int Action(Card thisCard, CombatInstance combatInstance)
    {
        combatInstance.Graveyard.Add(thisCard);
        combatInstance.PlayerHand.Remove(thisCard);
        // -1 signals that the card left the hand.
        return -1;
    }
}

/// <summary>
/// <para>Disappears after the turn it is in </para>
/// </summary>
public class DisappearAfterTurnBehavior : AfterTurnBehavior
{
    public override int Action(Card thisCard, CombatInstance combatInstance)
    {
        combatInstance.PlayerHand.Remove(thisCard);
        return -1;
    }

    public override string GetAfterPlayBehaviorText()
    {
        return "Disappear After Turn;";
    }
}

/// <summary>
/// <para>Stays in hand after the turn it is in </para>
/// </summary>
public class KeepInHandAfterTurnBehavior : AfterTurnBehavior
{
    public override int Action(Card thisCard, CombatInstance combatInstance)
    {
        // Leaves the card in PlayerHand; 0 signals that it stayed.
        return 0;
    }

    public override string GetAfterPlayBehaviorText()
    {
        return "Timeless";
    }
}
