/*
 * Draws a fixed number of cards, set at construction, at every turn start.
 */
using UnityEngine;

public class DrawOnTurnModifier : CombatModifier
{
    int DrawAmount;
    public DrawOnTurnModifier(int _amt)
    {
        DrawAmount = _amt;
    }
    
    public override void OnTurnBegin(CombatInstance combatInstance)
    {
        combatInstance.DrawCards(DrawAmount);
    }
}
