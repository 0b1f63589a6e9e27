/*
 * At each turn start, damages every monster by an EffectValue times a multiplier.
 */
using UnityEngine;

public class DamageOnTurnModifier : CombatModifier
{
    EffectValue DamageValue;
    int Multiplier;

    public DamageOnTurnModifier(EffectValue _value)
    {
        DamageValue = _value;
        Multiplier =1;
    }

    public void SetMultiplier(int _amt)
    {
        // Compounds on each call: starting at 1, SetMultiplier(2) twice gives 4.
        Multiplier *= _amt;
    }

    public override void OnTurnBegin(CombatInstance combatInstance)
    {
        foreach(Monster monster in combatInstance.monsters)
        {
            // The value is evaluated again for each monster.
            monster.TakeDamage(DamageValue.GetValue(combatInstance)*Multiplier);
        }
    }
}
