/*
 * Draws a card each time OnLoseLife fires, ignoring the monster.
 */
using UnityEngine;

public class DrawCardOnLoselife : CombatModifier
{
    public override void OnLoseLife(CombatInstance combatInstance, Monster actor)
    {
        combatInstance.DrawCard();
    }
}
