/*
 * Single-target attack effect: it builds a damage figure in the same order as the area attack and
 * deals it to the combat's current Target one or more times, then fires OnAttack on active attack
 * modifiers. RequiresTarget returns true, signalling that the effect acts on currentCombat.Target.
 * The in-combat text repeats the calculation so the preview matches DoFX; the out-of-combat text
 * applies only the card's own modifiers.
 */
using UnityEngine;

public class AttackEffect : CardEffect
{
    private EffectValue effectValue;
    private MultiplerValue Multiplier;

    public AttackEffect(EffectValue _value)
    {
        effectValue = _value;
        // A default multiplier of 1 gives one hit per play.
        Multiplier = new NumeralMultiplierValue(1);
    }

    public AttackEffect(EffectValue _value, MultiplerValue _multiplier)
    {
        effectValue = _value;
        Multiplier = _multiplier;
    }

    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        // Order matters: all flat additions first, then multipliers. For example, base 5 with
        // combat +1 and card +2 gives 8; a combat multiplier of 2 makes 16; a card multiplier of
        // 0.5 brings it back to 8.
        int finalDamage = effectValue.GetValue(currentCombat);

        foreach (CombatModifier modifierModel in currentCombat.GetAllActiveModifiers(CardType.Attack))
        {
            finalDamage += modifierModel.OnAttackModify(currentCombat);
        }

        foreach (CardModifier modifierModel in card.GetAllModifiers(currentCombat))
        {
            finalDamage += modifierModel.AttackModifier(card);
        }

        foreach (CombatModifier modifierModel in currentCombat.GetAllActiveModifiers(CardType.Attack))
        {
            finalDamage = modifierModel.OnAttackMultiplyDamage(currentCombat) * finalDamage;
        }

        foreach (CardModifier modifierModel in card.GetAllModifiers(currentCombat))
        {
            finalDamage = Mathf.RoundToInt(modifierModel.AttackMultiplier(card) * finalDamage);
        }

        // A multiplier of 0 still deals a single hit, the same as 1. With 3, TakeDamage is called
        // three times, each with the full figure.
        if (Multiplier.GetValue(currentCombat) == 0)
        {
            currentCombat.Target.TakeDamage(finalDamage);
        }
        else
        {
            // The hit count is read again on every loop check, not cached before the loop.
            for (int i = 0; i < Multiplier.GetValue(currentCombat); i++)
            {
                currentCombat.Target.TakeDamage(finalDamage);
            }
        }
        foreach (CombatModifier modifierModel in currentCombat.GetAllActiveModifiers(CardType.Attack))
        {
            modifierModel.OnAttack(currentCombat);
        }
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        int finalDamage = effectValue.GetValue(currentCombat);

        foreach (CombatModifier modifierModel in currentCombat.GetAllActiveModifiers(CardType.Attack))
        {
            finalDamage += modifierModel.OnAttackModify(currentCombat);
        }

        foreach (CardModifier modifierModel in card.GetAllModifiers(currentCombat))
        {
            finalDamage += modifierModel.AttackModifier(card);
        }

        foreach (CombatModifier modifierModel in currentCombat.GetAllActiveModifiers(CardType.Attack))
        {
            finalDamage = modifierModel.OnAttackMultiplyDamage(currentCombat) * finalDamage;
        }

        foreach (CardModifier modifierModel in card.GetAllModifiers(currentCombat))
        {
            finalDamage = Mathf.RoundToInt(modifierModel.AttackMultiplier(card) * finalDamage);
        }

        // Both the damage and the hit count go through their value classes' GetText, so the
        // formatting lives there.
        return "Attack " + effectValue.GetText(finalDamage) + Multiplier.GetText(currentCombat);
    }

    public override string GetText(Card card)
    {
        int finalDamage = effectValue.GetValue();

        foreach (CardModifier modifierModel in card.GetAllModifiersOutsideCombat())
        {
            finalDamage += modifierModel.AttackModifier(card);
        }

        foreach (CardModifier modifierModel in card.GetAllModifiersOutsideCombat())
        {
            finalDamage = Mathf.RoundToInt(modifierModel.AttackMultiplier(card) * finalDamage);
        }

        return "Attack " + effectValue.GetText(finalDamage) + Multiplier.GetText();
    }

    public override bool RequiresTarget()
    {
        return true;
    }
}
