using UnityEngine;

public class MonsterDiscardRandomEffect : MonsterEffect
{
	public override void DoFX(CombatInstance combatInstance, Monster this_monster)
	{
		if (combatInstance.PlayerHand.Count > 0)
		{
			// The card is removed from the hand without going to the graveyard.
			combatInstance.PlayerHand.RemoveAt(Random.Range(0,combatInstance.PlayerHand.Count));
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
