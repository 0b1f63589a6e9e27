/*
 * Monster effect that gives an attack buff of BuffAmount to every monster in the combat whose name
 * equals the given name.
 */
using UnityEngine;

public class MonsterBuffAllOfNameEffect : MonsterEffect
{
    int BuffAmount;
	string ThisName;
    public override void DoFX(CombatInstance combatInstance, Monster this_monster)
    {
        foreach (Monster m in combatInstance.monsters)
        {
            // Exact, case-sensitive string equality; the acting monster is included when its own
            // name matches.
            if (m.GetMonsterName() == ThisName)
            {
                m.AddStackableModifier(new AttackBuffMonsterModifier(BuffAmount), false);
            }
        }
    }

    public override string GetIntention(Monster this_monster)
    {
        return "Buff attack of every " + ThisName;
    }

    public override string GetIntention()
    {
        return "Buff attack of every " + ThisName;
    }

    public MonsterBuffAllOfNameEffect(int _amt, string _name)
    {
		ThisName = _name;
        BuffAmount = _amt;
    }
}
