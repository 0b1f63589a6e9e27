/*
 * Extends EffectValue with a value computed against a single Monster.
 */
using UnityEngine;

public abstract class MultiplerValue : EffectValue
{
    public abstract int GetValue(Monster target);
}
