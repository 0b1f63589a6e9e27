/// <summary>
/// Pairs an EffectType with a base amount. Both are set once in the constructor and read back
/// through getters.
/// </summary>
public class ActionEffect
{
    private EffectType CardEffectType;
    private int BaseAmount;

    public ActionEffect(EffectType _type, int _amt)
    {
        this.BaseAmount = _amt;
        this.CardEffectType = _type;
    }

    public EffectType GetEffectType() { return CardEffectType; }
    public int GetBaseAmount() { return BaseAmount; }
}
