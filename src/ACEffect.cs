/*
 * Card effect that, when played, passes a fixed amount set at construction to the player's
 * AddActionPoints. Its text calls this amount AC, both text overloads give the same string, and it
 * needs no target.
 */
using UnityEngine;

public class ACEffect : CardEffect
{
    private int ACAmount;
    public ACEffect(int _amt)
    {
        ACAmount = _amt;
    }
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        currentCombat.player.AddActionPoints(ACAmount);
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return GetText(card);
    }

    public override string GetText(Card card)
    {
        return "Add " + ACAmount + " AC";
    }

    public override bool RequiresTarget()
    {
        return false;
    }
}
