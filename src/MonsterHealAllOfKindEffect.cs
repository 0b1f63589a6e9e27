/*
 * Monster effect that heals, by a fixed amount, every monster in the combat whose type matches the
 * given one.
 */
using UnityEngine;

public class MonsterHealAllOfKindEffect : MonsterEffect
{
    int HealAmount;
	MonsterType HealType;
    public override void DoFX(CombatInstance combatInstance, Monster this_monster)
    {
        foreach(Monster m in combatInstance.monsters)
		{
			// Types match by TypeName string; Heal caps each monster at its own maximum life.
			if(m.GetMonsterType().TypeName == HealType.TypeName)
			{
				m.Heal(HealAmount);
			}
		}
    }

    public override string GetIntention(Monster this_monster)
    {
        return "Heal all "+HealType.TypeName + " for " + HealAmount;
    }

    public override string GetIntention()
    {
        return "Heal all "+HealType.TypeName + " for " + HealAmount;
    }
	public MonsterHealAllOfKindEffect(int _amt, MonsterType _type)
	{
		HealAmount = _amt;
		HealType = _type;
    }
}
