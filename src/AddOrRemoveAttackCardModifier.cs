/// <summary>
/// Adds a fixed amount, positive or negative, to any card's attack, whatever the card.
/// </summary>
public class AddOrRemoveAttackCardModifier : CardModifier
{
    private int Amount;

    public override int AttackModifier(Card card)
    {
        return Amount;
    }

    public AddOrRemoveAttackCardModifier(int _amt) : base()
    {
        Amount = _amt;
    }
}
