/*
 * Monster effect that adds a fixed amount of defense to every monster in the combat whose type
 * matches, compared by TypeName.
 */
using UnityEngine;

public class MonsterProtectAllofKindEffect : MonsterEffect
{
	int DefendAmount;
	MonsterType DefendType;
    public override void DoFX(CombatInstance combatInstance, Monster this_monster)
    {
        foreach (Monster m in combatInstance.monsters)
        {
            if (m.GetMonsterType().TypeName == DefendType.TypeName)
            {
                // Defend is called directly, so the defense buffs and multipliers that
                // MonsterDefendEffect applies do not change this amount.
                m.Defend(DefendAmount);
            }
        }
    }

    public override string GetIntention(Monster this_monster)
    {
        return "Defend all " + DefendType.TypeName + " for " + DefendAmount;
    }

    public override string GetIntention()
    {
		return "Defend all " + DefendType.TypeName + " for " + DefendAmount;
	}

    public MonsterProtectAllofKindEffect(int _amt, MonsterType _type)
    {
        DefendAmount = _amt;
		DefendType = _type;
    }
}
