/*
 * Deals 2 damage to every monster whenever a Power card is played; other card types are ignored.
 */
using UnityEngine;

public class DealSplashOnPlayPowerModifier : CombatModifier
{
    public override void OnCardPlay(CombatInstance combatInstance, Card card)
    {
        if(card.GetCardType() == CardType.Power)
        {
            foreach(Monster monster in combatInstance.monsters)
            {
                monster.TakeDamage(2);
            }
        }
    }
}
