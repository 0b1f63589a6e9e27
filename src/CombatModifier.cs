/*
 * Base for effects that alter combat; subclasses override only the events they need. Value hooks
 * return neutral defaults, zero for the additive ones and one for the damage factor, so an
 * unoverridden modifier changes nothing if results are summed or multiplied. Void hooks do nothing
 * and GetAssociatedCard returns null unless overridden.
 */
using UnityEngine;

public abstract class CombatModifier
{
    public virtual Card GetAssociatedCard()
    {
        return null;
    }

    public virtual int OnAttackModify(CombatInstance combatInstance)
    {
        return 0;
    }

    public virtual void OnAttack(CombatInstance combatInstance)
    {

    }

    /// <summary>
    /// Returns 1, the neutral factor; MultiplyAttackValueModifier returns its stored factor
    /// instead.
    /// </summary>
    public virtual int OnAttackMultiplyDamage(CombatInstance combatInstance)
    {
        return 1;
    }

    public virtual int OnDeffendModify(CombatInstance combatInstance)
    {
        return 0;
    }

    /// <summary>
    /// RetaliateModifier and RageModifier use this hook for side effects and return 0.
    /// </summary>
    public virtual int OnDamageModify(CombatInstance combatInstance, Monster actor)
    {
        return 0;
    }

    public virtual void OnLoseLife(CombatInstance combatInstance, Monster actor)
    {

    }

    public virtual void OnTurnEnd(CombatInstance combatInstance)
    {

    }

    public virtual void BeforeTurnBegin(CombatInstance combatInstance)
    {

    }

    public virtual void OnTurnBegin(CombatInstance combatInstance)
    {

    }

    public virtual void OnCardPlay(CombatInstance combatInstance, Card card)
    {

    }

    public virtual void WhenAMonsterDies(CombatInstance combatInstance)
    {

    }

    public virtual void OnCombatBegin(CombatInstance combatInstance)
    {

    }

    public virtual void OnCombatEnd(CombatInstance combatInstance)
    {

    }
    
}
