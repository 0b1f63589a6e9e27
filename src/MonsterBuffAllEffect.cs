/*
 * Monster effect that gives every monster in the combat, the acting one included, an attack buff
 * of BuffAmount.
 */
using UnityEngine;

public class MonsterBuffAllEffect : MonsterEffect
{
    int BuffAmount;
    public override void DoFX(CombatInstance combatInstance, Monster this_monster)
    {
        foreach(Monster m in combatInstance.monsters)
        {
            // Passing false merges into any existing attack buff, so two uses of 2 leave one buff
            // of Stack 4.
            m.AddStackableModifier(new AttackBuffMonsterModifier(BuffAmount),false);
        }
    }

    public override string GetIntention(Monster this_monster)
    {
        return GetIntention();
    }

    public override string GetIntention()
    {
        return "Buff attack of every enemy";
    }

    public MonsterBuffAllEffect(int _amt)
    {
        BuffAmount = _amt;
    }
}
