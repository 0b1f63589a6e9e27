/*
 * Card effect that draws a fixed number of cards through the combat's DrawCards. Both text
 * overloads give the same wording, using the singular form only when the amount is exactly 1.
 */
using UnityEngine;

public class DrawCardEffect : CardEffect
{
    int DrawAmount;

    public DrawCardEffect(int _amount)
    {
        DrawAmount = _amount;
    }
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        currentCombat.DrawCards(DrawAmount);
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return DrawAmount == 1 ? "Draw a card" : "Draw " + DrawAmount + " cards";
    }

    public override string GetText(Card card)
    {
        return DrawAmount == 1 ? "Draw a card" : "Draw " + DrawAmount + " cards";
    }

    public override bool RequiresTarget()
    {
        return false;
    }
}
