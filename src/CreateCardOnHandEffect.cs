/*
 * Card effect that puts a fixed number of new cards straight into the player's hand, each built
 * from card data looked up by index through the player's controller. The stored name only feeds
 * the text, and it needs no target.
 */
using UnityEngine;

public class CreateCardOnHandEffect : CardEffect
{
    int CardIndex;
    string CardName;
    int CardQuantity;
    public CreateCardOnHandEffect(int _index, string _name, int quantity)
    {
        CardIndex = _index;
        CardName = _name;
        CardQuantity = quantity;
    }

    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        for (int i = 0; i < CardQuantity; i++)
        {
            // Each copy is a separate Card object built from the looked-up data, with null passed
            // as the second constructor argument.
            currentCombat.PlayerHand.Add(new Card(currentCombat.player.Controller.cardDataController.GetCardById(CardIndex),null));
        }
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return GetText(card);
    }

    public override string GetText(Card card)
    {
        return "Creates " + CardQuantity + " " + CardName;
    }

    public override bool RequiresTarget()
    {
        return false;
    }
}
