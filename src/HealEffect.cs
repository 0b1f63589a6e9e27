/*
 * Card effect that heals the player by the value's in-combat amount via GainLife. The in-combat
 * text asks the value for its combat-aware text, and the out-of-combat text uses its context-free
 * form.
 */
using UnityEngine;

public class HealEffect : CardEffect
{
    private EffectValue HealValue;

    public HealEffect(EffectValue _value)
    {
        HealValue = _value;
    }

    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        currentCombat.player.GainLife(HealValue.GetValue(currentCombat));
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
