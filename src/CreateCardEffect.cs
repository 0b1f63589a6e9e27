/*
 * Card effect that, when played, adds a fixed number of copies of the card with the stored index
 * to the combat deck, one AddCardToCombatDeck call per copy. Its text says the copies go to the
 * bottom of the deck; the stored name is used only for display.
 */
using UnityEngine;

public class CreateCardEffect : CardEffect
{
    int CardIndex;
    string CardName;
    int CardQuantity;
    public CreateCardEffect(int _index, string _name, int quantity)
    {
        CardIndex = _index;
        CardName = _name;
        CardQuantity = quantity;
    }

    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        // A quantity of zero or less adds nothing.
        for(int i = 0; i < CardQuantity;i++)
        {
            currentCombat.AddCardToCombatDeck(CardIndex);
        }
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return GetText(card);
    }

    public override string GetText(Card card)
    {
        return "Creates " + CardQuantity + " new "+CardName+ " in the bottom of your deck";
    }
    public override bool RequiresTarget()
    {
        return false;
    }
}
