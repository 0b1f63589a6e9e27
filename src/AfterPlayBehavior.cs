using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Stores what happens to this card instance after it is played, and to optionally implement card modifications.
/// </summary>
public abstract class AfterPlayBehavior
{
    /// <summary>
    /// Must take the card out of PlayerHand itself if it should leave the hand; the base class does
    /// nothing.
    /// </summary>
    public abstract void Action(Card thisCard, CombatInstance combatInstance);

    public virtual string GetAfterPlayBehaviorText()
    {
        return "";
    }
}

/// <summary>
/// <para>Goes to the graveyard</para>
/// </summary>
public class DefaultAfterPlayBehavior : AfterPlayBehavior
{
    public override void Action(Card thisCard, CombatInstance combatInstance)
    {
        // Added to Graveyard before it is removed from the hand, so for a moment the card is in
        // both lists.
        combatInstance.Graveyard.Add(thisCard);
        combatInstance.PlayerHand.Remove(thisCard);
    }
}

/// <summary>
/// <para>Disappears after being played, meant for powers</para>
/// </summary>
public class PowerAfterPlayBehavior : AfterPlayBehavior
{
    /// <summary>
    /// Removed from the hand only and sent to no pile, so the card takes no further part in this
    /// combat.
    /// </summary>
    public override void Action(Card thisCard, CombatInstance combatInstance)
    {
        combatInstance.PlayerHand.Remove(thisCard);
    }
}

/// <summary>
/// <para>Goes away after being played, can only be played once</para>
/// </summary>
public class RemoveAfterPlayBehavior : AfterPlayBehavior
{
    public override void Action(Card thisCard, CombatInstance combatInstance)
    {
        combatInstance.PlayerHand.Remove(thisCard);
    }

    /// <summary>
    /// Text shown on the card; the base class returns an empty string.
    /// </summary>
    public override string GetAfterPlayBehaviorText()
    {
        return "Single Use;";
    }
}
