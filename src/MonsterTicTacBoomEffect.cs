/*
 * Monster effect that starts a Tic Tac countdown on the acting monster.
 */
using UnityEngine;

public class MonsterTicTacBoomEffect : MonsterEffect
{
	public override void DoFX(CombatInstance combatInstance, Monster this_monster)
	{
		bool should_flag = true;
		// Adds the status only when none is present, so repeating the action does not extend a
		// running countdown, as NewStatus would by adding TurnsLeft.
		for(int i = 0; i < this_monster.GetStatus().Count; i++)
		{
			if(!should_flag) { break; }
			if (this_monster.GetStatus()[i].GetType().Equals(typeof(TicTacBoomModifier)))
			{
				should_flag = false;
			}
		}
		if (should_flag)
		{
			this_monster.NewStatus(new TicTacBoomModifier());
		}
    }
    public override string GetIntention(Monster this_monster)
    {
        return GetIntention();
    }

    public override string GetIntention()
    {
        return "Tic Tac";
    }
}
