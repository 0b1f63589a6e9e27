/*
 * Monster effect that heals every monster in the combat, the acting one included, by a fixed
 * amount, each capped at its own maximum life.
 */
using UnityEngine;

public class MonsterHealAllEffect : MonsterEffect
{
    int HealAmount;
    public override void DoFX(CombatInstance combatInstance, Monster this_monster)
    {
        foreach (Monster m in combatInstance.monsters)
        {
            m.Heal(HealAmount);
        }
    }

    public override string GetIntention(Monster this_monster)
    {
        return GetIntention();
    }

    public override string GetIntention()
    {
        return "Heal all enemies for " + HealAmount;
    }

    public MonsterHealAllEffect(int _amt)
    {
        HealAmount = _amt;
    }
}
