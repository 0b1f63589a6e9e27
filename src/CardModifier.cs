/// <summary>
/// A neutral base modifier: it adds 0 to cost, attack and defense, multiplies by 1 and adds no
/// effects. Subclasses override only the values they change.
/// </summary>
public class CardModifier
{
    public virtual int CostModifier(Card card) { return 0; }
    public virtual float CostMultiplier(Card card) { return 1; }

    public virtual int AttackModifier(Card card) { return 0; }
    public virtual float AttackMultiplier(Card card) { return 1; }

    public virtual int DefendModifier(Card card) { return 0; }
    public virtual float DefendMultiplier(Card card) { return 1; }

    public virtual CardEffect[] AddEffects() { return new CardEffect[0]; }
}
