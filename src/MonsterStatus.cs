/*
 * Modifier with a turn countdown: each NewTurn lowers TurnsLeft, removes the status at zero or
 * below and returns -1 so Monster's loop keeps its index.
 */
using UnityEngine;

public abstract class MonsterStatus : MonsterModifier
{
    public int TurnsLeft { get; set; }
    public virtual int NewTurn(Monster monster, CombatInstance combatInstance)
    {
        TurnsLeft -= 1;
        if (TurnsLeft <= 0)
        {
            monster.RemoveStatus(this);
            return -1;
        }
        return 0;
    }

}
