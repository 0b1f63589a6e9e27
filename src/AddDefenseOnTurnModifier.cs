/*
 * Grants defense at each turn start from an EffectValue evaluated on the combat, times a
 * multiplier.
 */
using UnityEngine;

public class AddDefenseOnTurnModifier : CombatModifier
{
    EffectValue DeffenseValue;
    int Multiplier;

    public AddDefenseOnTurnModifier(EffectValue _amt)
    {
        DeffenseValue = _amt;
        Multiplier = 1;
    }

    public void SetMultiplier(int _amt)
    {
        // Compounds rather than sets: two calls with 2 leave the multiplier at 4.
        Multiplier *= _amt;
    }

    public override void OnTurnBegin(CombatInstance combatInstance)
    {
        int value = DeffenseValue.GetValue(combatInstance) * Multiplier;
        combatInstance.player.GainDefense(value);
    }

}
