/*
 * Monster effect that moves one random card from the player's hand to the graveyard; with an empty
 * hand it does nothing.
 */
using UnityEngine;

public class MonsterDiscardRandomEffect : MonsterEffect
{
	public override void DoFX(CombatInstance combatInstance, Monster this_monster)
	{
		if (combatInstance.PlayerHand.Count > 0)
		{
			// The int overload of Random.Range excludes its maximum, so the index stays within the
			// hand.
			int index = Random.Range(0,combatInstance.PlayerHand.Count);
			combatInstance.Graveyard.Add(combatInstance.PlayerHand[index]);
			combatInstance.PlayerHand.RemoveAt(index);
		}
    }

    public override string GetIntention(Monster this_monster)
    {
        return GetIntention();
    }

    public override string GetIntention()
    {
        return "Discard Random Card";
    }
}
