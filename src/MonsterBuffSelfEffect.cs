/*
 * Monster effect that adds an attack buff of BuffAmount to the acting monster alone, merging with
 * any attack buff it already has.
 */
using UnityEngine;

public class MonsterBuffSelfEffect : MonsterEffect
{
    int BuffAmount;
    public override void DoFX(CombatInstance combatInstance, Monster this_monster)
    {
        this_monster.AddStackableModifier(new AttackBuffMonsterModifier(BuffAmount),false);
    }

    public override string GetIntention(Monster this_monster)
    {
        return "Buff own attack";
    }

    public override string GetIntention()
    {
        return "Buff own attack";
    }

    public MonsterBuffSelfEffect(int _amt)
    {
        BuffAmount = _amt;
    }
}
