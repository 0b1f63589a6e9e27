/*
 * Base for relics: a display name, a description and the combat modifier they supply.
 */
using UnityEngine;

public abstract class Relic
{
    public abstract CombatModifier GetRelicModifier();
    public abstract string Name {get;}
    public abstract string Description {get;}
}
