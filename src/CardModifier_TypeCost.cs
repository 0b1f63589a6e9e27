/*
 * Provides cost modifiers that apply only to cards of one CardType and stay neutral for every
 * other type.
 */
using UnityEngine;

public class AddOrRemoveTypeCostCardModifier : CardModifier
{
    private int ChangeAmount;
    private CardType ThisType;

    public override int CostModifier(Card card)
    {
        return card.GetCardType() == ThisType? ChangeAmount : 0;
    }

    public AddOrRemoveTypeCostCardModifier(int _amt, CardType _type) : base()
    {
        ChangeAmount = _amt;
        ThisType = _type;
    }
}

public class MultiplyTypeCostCardModifier : CardModifier
{
    private int ChangeAmount;
    private CardType ThisType;

    /// <summary>
    /// The int amount is returned as a float factor. A factor of 2 for Attack turns an Attack cost
    /// of 3 into 6 and leaves other types at 1.
    /// </summary>
    public override float CostMultiplier(Card card)
    {
        return card.GetCardType() == ThisType ? ChangeAmount : 1;
    }

    public MultiplyTypeCostCardModifier(int _amt, CardType _type) : base()
    {
        ChangeAmount = _amt;
        ThisType = _type;
    }
}
