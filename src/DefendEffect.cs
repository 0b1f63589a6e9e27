/*
 * Card effect that grants the player defense. It starts from a base value, adds flat bonuses from
 * every combat-wide and turn modifier and from the card's own modifiers, then applies the card's
 * multipliers with rounding and passes the result to GainDefense. Unlike the attack effects, it
 * reads CombatModifiers and TurnModifiers directly instead of filtering active modifiers by card
 * type, and it has no combat-level multiplier step. The in-combat text repeats the calculation so
 * the preview matches.
 */
using UnityEngine;

public class DefendEffect : CardEffect
{
    private EffectValue DefenseValue;

    public DefendEffect(EffectValue _value)
    {
        DefenseValue = _value;
    }

    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        int finalDefense = DefenseValue.GetValue(currentCombat);

        foreach (CombatModifier modifierModel in currentCombat.CombatModifiers)
        {
            finalDefense += modifierModel.OnDeffendModify(currentCombat);
        }
        foreach (CombatModifier modifierModel in currentCombat.TurnModifiers)
        {
            finalDefense += modifierModel.OnDeffendModify(currentCombat);
        }
        foreach (CardModifier modifierModel in card.GetAllModifiers(currentCombat))
        {
            finalDefense += modifierModel.DefendModifier(card);
        }

        foreach (CardModifier modifierModel in card.GetAllModifiers(currentCombat))
        {
            // Rounding happens after each multiplier: 7 × 1.5 = 10.5, which RoundToInt takes to
            // the even 10, and a second × 1.5 gives 15.
            finalDefense = Mathf.RoundToInt(finalDefense * modifierModel.DefendMultiplier(card));
        }

        currentCombat.player.GainDefense(finalDefense);
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        int finalDefense = DefenseValue.GetValue(currentCombat);

        foreach (CombatModifier modifierModel in currentCombat.CombatModifiers)
        {
            finalDefense += modifierModel.OnDeffendModify(currentCombat);
        }
        foreach (CombatModifier modifierModel in currentCombat.TurnModifiers)
        {
            finalDefense += modifierModel.OnDeffendModify(currentCombat);
        }
        foreach (CardModifier modifierModel in card.GetAllModifiers(currentCombat))
        {
            finalDefense += modifierModel.DefendModifier(card);
        }

        foreach (CardModifier modifierModel in card.GetAllModifiers(currentCombat))
        {
            finalDefense = Mathf.RoundToInt(finalDefense * modifierModel.DefendMultiplier(card));
        }

        // This shows the raw number, while the out-of-combat text formats it through
        // DefenseValue.GetText.
        return "Defend " + finalDefense;
    }

    public override string GetText(Card card)
    {
        int finalDefense = DefenseValue.GetValue();

        foreach (CardModifier modifierModel in card.GetAllModifiersOutsideCombat())
        {
            finalDefense += modifierModel.DefendModifier(card);
        }

        foreach (CardModifier modifierModel in card.GetAllModifiersOutsideCombat())
        {
            finalDefense = Mathf.RoundToInt(finalDefense * modifierModel.DefendMultiplier(card));
        }

        return "Defend " + DefenseValue.GetText(finalDefense);
    }

    public override bool RequiresTarget()
    {
        return false;
    }
}
