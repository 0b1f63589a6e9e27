/*
 * At each turn end, damages every monster by an EffectValue times a multiplier.
 */
using UnityEngine;

public class DamageOnTurnEndModifier : CombatModifier
{
    EffectValue DamageValue;
    int Multiplier;

    public DamageOnTurnEndModifier(EffectValue _value)
    {
        DamageValue = _value;
        Multiplier = 1;
    }

    public void SetMultiplier(int _amt)
    {
        // Compounds on each call: starting at 1, SetMultiplier(3) gives 3, then SetMultiplier(2)
        // gives 6.
        Multiplier *= _amt;
    }

    public override void OnTurnEnd(CombatInstance combatInstance)
    {
        foreach(Monster monster in combatInstance.monsters)
        {
            // The value is evaluated again for each monster.
            monster.TakeDamage(DamageValue.GetValue(combatInstance)*Multiplier);
        }
    }
}
