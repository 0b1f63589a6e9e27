/// <summary>
/// Effect kinds that can be named: Heal, Attack, Draw, Defend, Vulnerable.
/// </summary>
public enum EffectType
{
    Heal,
    Attack,
    Draw,
    Defend,
    Vulnerable,
}
