/*
 * Counts Attack cards played and adds a new card built from card data id 89 to the hand on every
 * fourth.
 */
using UnityEngine;

public class EachFourAttacksCreateFingernailModifier : CombatModifier
{
    private int current_attacks;
    public EachFourAttacksCreateFingernailModifier()
    {
        current_attacks = 0;
    }
    public override void OnCardPlay(CombatInstance combatInstance, Card card)
    {
        if(card.GetCardType() == CardType.Attack)
        {
            current_attacks++;
        }

        // Counter resets after each grant: attacks 1 to 3 add nothing, the 4th adds a card, the
        // 8th another.
        if(current_attacks >= 4)
        {
            combatInstance.PlayerHand.Add(new Card(combatInstance.player.Controller.cardDataController.GetCardById(89),null));
            current_attacks = 0;
        }
    }
}
