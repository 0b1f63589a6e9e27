/*
 * Card effect that, on each play, adds a new run-scoped AddOrRemoveAttackCardModifier to the very
 * card being played, raising its attack for the rest of the run; it needs no target.
 */
using UnityEngine;

public class BuffThisCardAttackEffect : CardEffect
{
    private int Amount;
    public BuffThisCardAttackEffect(int _amt)
    {
        Amount = _amt;
    }

    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        card.AddRunModifier(new AddOrRemoveAttackCardModifier(Amount));
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return GetText(card);
    }

    public override string GetText(Card card)
    {
        return "Buff this card atq +"+ Amount+ " for this run";
    }
    public override bool RequiresTarget()
    {
        return false;
    }
}
