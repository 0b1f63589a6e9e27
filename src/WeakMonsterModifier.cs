/// <summary>
/// Timed status that cuts the monster's attack damage by a quarter, so 8 becomes 6.
/// </summary>
public class WeakMonsterModifier : MonsterStatus
{
	public override string GetModifierText()
	{
		return "Weak (" + TurnsLeft + ")";
	}

	public override float OnMonsterAttackMultiply()
	{
		return 0.75f;
	}
    public WeakMonsterModifier(int _time)
    {
        TurnsLeft = _time;
    }
}
