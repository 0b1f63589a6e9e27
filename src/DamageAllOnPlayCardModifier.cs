/*
 * Deals 1 damage to every monster in combat each time any card is played.
 */
using UnityEngine;

public class DamageAllOnPlayCardModifier : CombatModifier
{
    public override void OnCardPlay(CombatInstance combatInstance, Card card)
    {
        foreach(Monster monster in combatInstance.monsters)
        {
            monster.TakeDamage(1);
        }
    }

}
