/*
 * Monster effect that gives an attack buff of BuffAmount to every monster in the combat whose type
 * matches the given type.
 */
using UnityEngine;

public class MonsterBuffAllOfKindEffect : MonsterEffect
{
    int BuffAmount;
    MonsterType ThisType;
    public override void DoFX(CombatInstance combatInstance, Monster this_monster)
    {
        foreach (Monster m in combatInstance.monsters)
        {
            // Types match by TypeName string, not by instance, so separate instances of one type
            // class still match, and merged buffs add Stack.
            if (m.GetMonsterType().TypeName == ThisType.TypeName)
            {
                m.AddStackableModifier(new AttackBuffMonsterModifier(BuffAmount), false);
            }
        }
    }

    public override string GetIntention(Monster this_monster)
    {
        return "Buff attack of every " + ThisType.TypeName;
    }

    public override string GetIntention()
    {
        return "Buff attack of every " + ThisType.TypeName;
    }

    public MonsterBuffAllOfKindEffect(int _amt, MonsterType _type)
    {
        ThisType = _type;
        BuffAmount = _amt;
    }
}
