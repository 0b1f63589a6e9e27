/*
 * Monster effect that heals only the acting monster by a fixed amount, capped at its maximum life;
 * the text ignores the monster passed in.
 */
using UnityEngine;

public class MonsterHealSelfEffect : MonsterEffect
{
    int HealAmount;
    public override void DoFX(CombatInstance combatInstance, Monster this_monster)
    {
        this_monster.Heal(HealAmount);
    }

    public override string GetIntention(Monster this_monster)
    {
        return "Heal self for " + HealAmount;
    }

    public override string GetIntention()
    {
        return "Heal self for " + HealAmount;
    }

    public MonsterHealSelfEffect(int _amt)
    {
        HealAmount = _amt;
    }
}
