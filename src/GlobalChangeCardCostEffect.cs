/*
 * Card effect that adds a type-wide cost modifier to the combat's GlobalCardModifiers list, so it
 * covers every card of that type rather than only the cards in hand; each play adds another entry.
 */
using UnityEngine;

public class GlobalChangeCardCostEffect : CardEffect
{
    private int Amount;
    private CardType ThisType;
    public GlobalChangeCardCostEffect(int _amt, CardType _type)
    {
        Amount = _amt;
        ThisType = _type;
    }

    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        currentCombat.GlobalCardModifiers.Add(new AddOrRemoveTypeCostCardModifier(Amount, ThisType));
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return GetText(card);
    }

    public override string GetText(Card card)
    {
        // An amount of 2 reads "Attack cards cost 2 more", −1 reads "1 less", and 0 reads "0
        // less".
        return ThisType + " cards cost "+ (Amount > 0 ? Amount+ " more" : (-Amount)+ " less");
    }
    public override bool RequiresTarget()
    {
        return false;
    }
}
