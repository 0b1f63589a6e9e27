/*
 * Monster effect that attacks the player for a base amount adjusted by the acting monster's
 * modifiers. DoFX, GetValue and GetIntention(Monster) run the same calculation, but only DoFX
 * fires the attack triggers and deals damage, so the other two can be called for display.
 */
using UnityEngine;

public class MonsterAttackEffect : MonsterEffect
{
	int DamageAmount;
	public override void DoFX(CombatInstance combatInstance, Monster this_monster)
	{
		// Flat bonuses are summed first, then multipliers are applied with rounding after each:
		// base 6 with a +2 attack buff and Weak gives 8 × 0.75 = 6.
		int TotalDamage = DamageAmount;
		foreach (MonsterModifier m in this_monster.GetAllModifiersAndStatus())
		{
			TotalDamage += m.OnMonsterAttackModify();
		}
		foreach (MonsterModifier m in this_monster.GetAllModifiersAndStatus())
		{
			TotalDamage = Mathf.RoundToInt(TotalDamage*m.OnMonsterAttackMultiply());
		}
		foreach (MonsterModifier m in this_monster.GetAllModifiersAndStatus())
		{
			m.OnMonsterAttackTrigger();
		}
		combatInstance.player.TakeDamage(TotalDamage, this_monster);
	}
	public int GetValue(Monster this_monster)
	{
		int TotalDamage = DamageAmount;
		foreach (MonsterModifier m in this_monster.GetAllModifiersAndStatus())
		{
			TotalDamage += m.OnMonsterAttackModify();
		}
		foreach (MonsterModifier m in this_monster.GetAllModifiersAndStatus())
		{
			TotalDamage = Mathf.RoundToInt(TotalDamage * m.OnMonsterAttackMultiply());
		}
		return TotalDamage;
	}
	public override string GetIntention(Monster this_monster)
	{
		int TotalDamage = DamageAmount;
		foreach (MonsterModifier m in this_monster.GetAllModifiersAndStatus())
		{
			TotalDamage += m.OnMonsterAttackModify();
		}
		foreach (MonsterModifier m in this_monster.GetAllModifiersAndStatus())
		{
			TotalDamage = Mathf.RoundToInt(TotalDamage * m.OnMonsterAttackMultiply());
		}
		return "Attack for " + TotalDamage;
	}
	/// <summary>
	/// Shows the raw base amount, with no monster's modifiers.
	/// </summary>
	public override string GetIntention()
	{
		return "Attack for " + DamageAmount;
	}
	public MonsterAttackEffect(int _amt)
	{
		DamageAmount = _amt;
	}
}
