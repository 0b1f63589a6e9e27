using UnityEngine;

public class MonsterChangeCardTypeCostEffect : MonsterEffect
{
	int ChangeAmount;
	CardType ThisType;
	public override void DoFX(CombatInstance combatInstance, Monster this_monster)
	{
		// Monsters act at the end of the player's turn, so the change applies from the player's
		// next turn, for the rest of the combat.
		combatInstance.GlobalCardModifiers.Add(new AddOrRemoveTypeCostCardModifier(ChangeAmount, ThisType));
    }
    public override string GetIntention(Monster this_monster)
    {
        return "Alter "+ThisType+" costs in "+ChangeAmount;
    }

    public override string GetIntention()
    {
        return "Alter "+ThisType+" costs in "+ChangeAmount;
    }
	public MonsterChangeCardTypeCostEffect(CardType _type, int _amt)
	{
		ChangeAmount = _amt;
		ThisType = _type;
    }
}
