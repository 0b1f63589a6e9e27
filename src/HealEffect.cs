using UnityEngine;

/// <summary>
/// Restores a value of life to the player.
/// </summary>
public class HealEffect : CardEffect
{
    private EffectValue HealValue;

    public HealEffect(EffectValue _value)
    {
        HealValue = _value;
    }

    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        // GetValue is called without the combat, while the in-combat text passes it in, so the
        // shown and healed amounts can differ.
        currentCombat.player.GainLife(HealValue.GetValue());
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return "Heals " + HealValue.GetText(currentCombat) + " life points";
    }

    public override string GetText(Card card)
    {
        return "Heals " + HealValue.GetText() + " life points";
    }

    public override bool RequiresTarget()
    {
        return false;
    }
}
