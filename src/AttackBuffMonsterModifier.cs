/*
 * Stackable monster modifier that adds its Stack count flat to the monster's attack damage and
 * labels itself with that amount.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class AttackBuffMonsterModifier : StackableMonsterModifier
{
    public override string GetModifierText()
    {
        return "Atq +" + Stack;
    }

    public override int OnMonsterAttackModify()
    {
        return Stack;
    }
    public AttackBuffMonsterModifier(int _amount)
    {
        Stack = _amount;
    }
}
