/// <summary>
/// Adds a fixed amount to any card's cost, and Card floors the resulting total at 0.
/// </summary>
public class AddOrRemoveCostCardModifier : CardModifier
{
    private int ChangeAmount;

    public override int CostModifier(Card card)
    {
        return ChangeAmount;
    }

    public AddOrRemoveCostCardModifier(int _amt) : base()
    {
        ChangeAmount = _amt;
    }
}
