/*
 * Monster effect that gives a defense buff of BuffAmount to every monster in the combat whose type
 * matches, compared by TypeName.
 */
using UnityEngine;

public class MonsterBuffDefenseOfKindEffect : MonsterEffect
{
    int BuffAmount;
    MonsterType ThisType;
    public override void DoFX(CombatInstance combatInstance, Monster this_monster)
    {
        foreach (Monster m in combatInstance.monsters)
        {
            if (m.GetMonsterType().TypeName == ThisType.TypeName)
            {
                // The buff does not raise current defense; it is added to each later defend action
                // through OnMonsterDefendModify.
                m.AddStackableModifier(new DefenseBuffMonsterModifier(BuffAmount), false);
            }
        }
    }

    public override string GetIntention(Monster this_monster)
    {
        return "Buff defense of every " + ThisType.TypeName;
    }

    public override string GetIntention()
    {
        return "Buff defense of every " + ThisType.TypeName;
    }

    public MonsterBuffDefenseOfKindEffect(int _amt, MonsterType _type)
    {
        ThisType = _type;
        BuffAmount = _amt;
    }
}
