using UnityEngine;

/// <summary>
/// Gives the player defense worked out with combat, turn and card modifiers.
/// </summary>
public class DefendEffect : CardEffect
{
    private EffectValue DefenseValue;

    public DefendEffect(EffectValue _value)
    {
        DefenseValue = _value;
    }

    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        // Unlike attacks, combat and turn modifier lists are read directly with no card-type
        // filter.
        int finalDamage = DefenseValue.GetValue(currentCombat);

        foreach (CombatModifier modifierModel in currentCombat.CombatModifiers)
        {
            finalDamage += modifierModel.OnDeffendModify(currentCombat);
        }
        foreach (CombatModifier modifierModel in currentCombat.TurnModifiers)
        {
            finalDamage += modifierModel.OnDeffendModify(currentCombat);
        }
        // Flat bonuses come before multipliers, each multiplier step rounding: base 5, +3, x1.5
        // gives 12.
        foreach (CardModifier modifierModel in card.GetAllModifiers(currentCombat))
        {
            finalDamage += modifierModel.DefendModifier(card);
        }

        foreach (CardModifier modifierModel in card.GetAllModifiers(currentCombat))
        {
            finalDamage = Mathf.RoundToInt(finalDamage * modifierModel.DefendMultiplier(card));
        }

        currentCombat.player.GainDefense(finalDamage);
    }

    /// <summary>
    /// Preview repeats the DoFX steps so the shown number matches the defense gained.
    /// </summary>
    public override string GetText(CombatInstance currentCombat, Card card)
    {
        int finalDamage = DefenseValue.GetValue(currentCombat);

        foreach (CombatModifier modifierModel in currentCombat.CombatModifiers)
        {
            finalDamage += modifierModel.OnDeffendModify(currentCombat);
        }
        foreach (CombatModifier modifierModel in currentCombat.TurnModifiers)
        {
            finalDamage += modifierModel.OnDeffendModify(currentCombat);
        }
        foreach (CardModifier modifierModel in card.GetAllModifiers(currentCombat))
        {
            finalDamage += modifierModel.DefendModifier(card);
        }

        foreach (CardModifier modifierModel in card.GetAllModifiers(currentCombat))
        {
            finalDamage = Mathf.RoundToInt(finalDamage * modifierModel.DefendMultiplier(card));
        }

        return "Defend " + finalDamage;
    }

    /// <summary>
    /// Outside combat only card modifiers apply.
    /// </summary>
    public override string GetText(Card card)
    {
        int finalDamage = DefenseValue.GetValue();

        foreach (CardModifier modifierModel in card.GetAllModifiersOutsideCombat())
        {
            finalDamage += modifierModel.DefendModifier(card);
        }

        foreach (CardModifier modifierModel in card.GetAllModifiersOutsideCombat())
        {
            finalDamage = Mathf.RoundToInt(finalDamage * modifierModel.DefendMultiplier(card));
        }

        return "Defend " + DefenseValue.GetText(finalDamage);
    }

    public override bool RequiresTarget()
    {
        return false;
    }
}
