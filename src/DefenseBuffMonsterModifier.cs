/*
 * Stackable monster modifier that adds its Stack count flat to every defend action the monster
 * takes and labels itself with that amount.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DefenseBuffMonsterModifier : StackableMonsterModifier
{
	public override string GetModifierText()
	{
		return "Def +" + Stack;
	}
    public override int OnMonsterDefendModify()
    {
        return Stack;
    }
    public DefenseBuffMonsterModifier(int _amount)
	{
		Stack = _amount;
    }
}
