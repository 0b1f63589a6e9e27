/*
 * Area attack effect: it works out one damage figure and deals it to every monster in the combat,
 * possibly several times each. The figure is built in a fixed order: base value, flat bonuses from
 * active attack-typed combat modifiers, flat bonuses from the card's modifiers, integer
 * multipliers from combat modifiers, then float card multipliers with rounding. After the hits,
 * every active attack modifier gets its OnAttack hook. The in-combat text overload repeats the
 * same steps so the preview matches what DoFX deals. The out-of-combat overload applies only the
 * card's own modifiers.
 */
using UnityEngine;

public class AttackAllEffect : CardEffect
{
    private EffectValue DamageValue;
    private MultiplerValue Multiplier;

    public AttackAllEffect(MultiplerValue multiplier, EffectValue _value)
    {
        Multiplier = multiplier;

        DamageValue = _value;
    }

    /// <summary>
    /// A default multiplier of 1 means each monster is hit once per play.
    /// </summary>
    public AttackAllEffect(EffectValue _value)
    {
        Multiplier = new NumeralMultiplierValue(1);

        DamageValue = _value;
    }

    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        int finalDamage = DamageValue.GetValue(currentCombat);

        foreach (CombatModifier modifierModel in currentCombat.GetAllActiveModifiers(CardType.Attack))
        {
            finalDamage += modifierModel.OnAttackModify(currentCombat);
        }

        foreach (CardModifier modifierModel in card.GetAllModifiers(currentCombat))
        {
            finalDamage += modifierModel.AttackModifier(card);
        }

        // Multipliers run after all additions, so base 6 with +2 flat and a combat multiplier of 2
        // gives (6+2)*2 = 16, not 6*2+2 = 14.
        foreach (CombatModifier modifierModel in currentCombat.GetAllActiveModifiers(CardType.Attack))
        {
            finalDamage = modifierModel.OnAttackMultiplyDamage(currentCombat) * finalDamage;
        }

        foreach (CardModifier modifierModel in card.GetAllModifiers(currentCombat))
        {
            // RoundToInt runs after each card multiplier in turn, so 16 with a multiplier of 1.5
            // becomes 24 before the next multiplier applies.
            finalDamage = Mathf.RoundToInt(modifierModel.AttackMultiplier(card) * finalDamage);
        }

        foreach (Monster monster in currentCombat.monsters)
        {
            // The multiplier is read per monster, so hit counts can differ between monsters; a
            // value of 0 still deals one hit, the same as 1.
            if(Multiplier.GetValue(monster) == 0)
            {
                monster.TakeDamage(finalDamage);
            }
            else
            {
                for (int i = 0; i < Multiplier.GetValue(monster); i++)
                {
                    monster.TakeDamage(finalDamage);
                }
            }

        }
        // OnAttack fires once per play, after every monster has been hit, not once per hit.
        foreach (CombatModifier modifierModel in currentCombat.GetAllActiveModifiers(CardType.Attack))
        {
            modifierModel.OnAttack(currentCombat);
        }
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        int finalDamage = DamageValue.GetValue(currentCombat);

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

        // This shows the raw number, while the out-of-combat overload formats it through
        // DamageValue.GetText.
        return "Splash Attack " + finalDamage + Multiplier.GetText(currentCombat);
    }

    public override string GetText(Card card)
    {
        // Outside combat only the card's own modifiers apply, so this number can differ from what
        // DoFX deals in a fight.
        int finalDamage = DamageValue.GetValue();

        foreach (CardModifier modifierModel in card.GetAllModifiersOutsideCombat())
        {
            finalDamage += modifierModel.AttackModifier(card);
        }

        foreach (CardModifier modifierModel in card.GetAllModifiersOutsideCombat())
        {
            finalDamage = Mathf.RoundToInt(modifierModel.AttackMultiplier(card) * finalDamage);
        }

        return "Splash Attack " + DamageValue.GetText(finalDamage) + Multiplier.GetText();
    }

    public override bool RequiresTarget()
    {
        return false;
    }
}
