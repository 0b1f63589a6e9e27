/*
 * Card effect that, when played, walks every active combat modifier and at once runs the
 * turn-begin hook of those whose runtime type is exactly DamageOnTurnModifier or
 * AddDefenseOnTurnModifier. Its text is fixed and it needs no target.
 */
using UnityEngine;

public class ApplyAllTurnModifiersEffect : CardEffect
{
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        foreach (CombatModifier thisModifier in currentCombat.GetAllActiveModifiers())
        {
            // The types are matched exactly, so subclasses are skipped.
            if (thisModifier.GetType() == typeof(DamageOnTurnModifier))
            {
                ((DamageOnTurnModifier)thisModifier).OnTurnBegin(currentCombat);
            }
            // This is a separate if rather than else-if, but a modifier has only one exact runtime
            // type, so each modifier's hook runs at most once per play.
            if (thisModifier.GetType() == typeof(AddDefenseOnTurnModifier))
            {
                ((AddDefenseOnTurnModifier)thisModifier).OnTurnBegin(currentCombat);
            }
        }
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return GetText(card);
    }

    public override string GetText(Card card)
    {
        return "Aply All 'Damage on Turn' and 'Defense on Turn' Effects";
    }

    public override bool RequiresTarget()
    {
        return false;
    }
}
