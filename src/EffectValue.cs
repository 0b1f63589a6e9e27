/*
 * Abstract source of a number for card effects. It has a live form that reads the combat, a
 * combat-free form, text for each of those, and a text form that prints a supplied number.
 */
using UnityEngine;


public abstract class EffectValue
{
    public abstract int GetValue(CombatInstance currentCombat);

    public abstract int GetValue();
    public abstract string GetText(CombatInstance currentCombat);
    public abstract string GetText(int overriteValue);
    public abstract string GetText();

    protected EffectValue()
    {

    }
}
