/*
 * Monster effect that gives the acting monster defense, a base amount adjusted by its modifiers.
 * DoFX and GetIntention(Monster) share the calculation, but only DoFX fires the defend triggers
 * and applies the result.
 */
using UnityEngine;

public class MonsterDefendEffect : MonsterEffect
{
    int DefenseAmount;
    public override void DoFX(CombatInstance combatInstance, Monster this_monster)
    {
        // Flat bonuses first, then multipliers rounded after each step: base 5 with a defense buff
        // of Stack 2 gives 7.
        int TotalDefense = DefenseAmount;
        foreach (MonsterModifier m in this_monster.GetAllModifiersAndStatus())
        {
            TotalDefense += m.OnMonsterDefendModify();
        }
        foreach (MonsterModifier m in this_monster.GetAllModifiersAndStatus())
        {
            TotalDefense = Mathf.RoundToInt(TotalDefense * m.OnMonsterDefendMultiply());
        }
        foreach (MonsterModifier m in this_monster.GetAllModifiersAndStatus())
        {
            m.OnMonsterDefendTrigger();
        }
        this_monster.Defend(TotalDefense);
    }

    public override string GetIntention(Monster this_monster)
    {
        int TotalDefense = DefenseAmount;
        foreach (MonsterModifier m in this_monster.GetAllModifiersAndStatus())
        {
            TotalDefense += m.OnMonsterDefendModify();
        }
        foreach (MonsterModifier m in this_monster.GetAllModifiersAndStatus())
        {
            TotalDefense = Mathf.RoundToInt(TotalDefense * m.OnMonsterDefendMultiply());
        }
        return "Defend for " + TotalDefense;
    }

    /// <summary>
    /// Shows the raw base amount, without modifiers.
    /// </summary>
    public override string GetIntention()
    {
        return "Defend for " + DefenseAmount;
    }

    public MonsterDefendEffect(int _amt)
    {
        DefenseAmount = _amt;
    }
}
