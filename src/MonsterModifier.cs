/*
 * Base for every monster modifier, with three hook groups for being attacked, attacking and
 * defending: a flat Modify, a Multiply and a Trigger. Defaults are neutral, adding 0 and
 * multiplying by 1, so a subclass overrides only the hooks it changes and must supply its label
 * text.
 */
using UnityEngine;

public abstract class MonsterModifier
{
    public virtual float OnMonsterGetAttackedMultiply()
    {
        return 1;
    }
    public virtual int OnMonsterGetAttackedModify()
    {
        return 0;
    }
    public virtual void OnMonsterGetAttackedTrigger() { }
    public virtual float OnMonsterAttackMultiply()
    {
        return 1;
    }
    public virtual int OnMonsterAttackModify()
    {
        return 0;
    }
    public virtual void OnMonsterAttackTrigger() { }
    public virtual float OnMonsterDefendMultiply()
    {
        return 1;
    }
    public virtual int OnMonsterDefendModify()
    {
        return 0;
    }
    public virtual void OnMonsterDefendTrigger() { }
	public abstract string GetModifierText();
}
