/*
 * Abstract playable class: display name, two basic indices and its starting relic.
 */
using UnityEngine;

public abstract class CharacterClass
{
    public abstract string Name{get;}
    public abstract int BasicOffensiveIndex {get;}
    public abstract int BasicDefensiveIndex {get;}

    public abstract Relic CharacterRelic {get;}

}
