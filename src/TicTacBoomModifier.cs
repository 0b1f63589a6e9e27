/*
 * Countdown status that starts at three turns and, when it runs out, damages the player and its
 * own monster.
 */
using UnityEngine;
public class TicTacBoomModifier : MonsterStatus
{
	public override string GetModifierText()
	{
		return "Tic Tac (" + TurnsLeft + ")";
	}
	public override int NewTurn(Monster monster, CombatInstance combatInstance)
	{
		this.TurnsLeft -= 1;
		if (TurnsLeft <= 0)
		{
			// The 999 goes through TakeDamage, so the monster's defense and modifiers still apply
			// before life drops; -1 tells Monster.NewTurn the status removed itself.
			combatInstance.player.TakeDamage(25, monster);
			monster.TakeDamage(999);
			monster.RemoveStatus(this);
			return -1;
		}
		return 0;
	}

	public TicTacBoomModifier()
	{
		TurnsLeft = 3;
	}
}
