/*
 * Stealth is set at construction only if no attack was played this turn; losing life or attacking
 * clears it.
 */
using System.Linq;
using UnityEngine;

public class StealthModifier : CombatModifier
{
    bool IsStealth;
    public StealthModifier(CombatInstance combatInstance)
    {
        IsStealth = !combatInstance.PlayedAttackThisTurn;
    }

    public override void OnLoseLife(CombatInstance combatInstance, Monster actor)
    {
        IsStealth = false;
    }

    public override void OnAttack(CombatInstance combatInstance)
    {
        IsStealth = false;
    }

    public override void OnTurnBegin(CombatInstance combatInstance)
    {
        // While stealthed, adds one times-two attack multiplier to QueuedTurnModifiers at turn
        // start, skipped if any MultiplyAttackValueModifier is already queued.
        if(combatInstance.QueuedTurnModifiers.Any((CombatModifier x) => x.GetType() == typeof(MultiplyAttackValueModifier)) || !IsStealth)
        {return;}
        combatInstance.QueuedTurnModifiers.Add(new MultiplyAttackValueModifier(2));
    }
}
