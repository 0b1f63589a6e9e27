/*
 * Timed status that makes the monster take half as much damage again: 10 incoming becomes 15 after
 * rounding.
 */
using UnityEngine;

public class VulnerableMonsterModifier : MonsterStatus
{
    public override string GetModifierText()
    {
        return "Vulnerable (" + TurnsLeft + ")";
    }
    public override float OnMonsterGetAttackedMultiply()
    {
        return 1.5f;
    }
    public VulnerableMonsterModifier(int _time)
    {
        TurnsLeft = _time;
    }
}
