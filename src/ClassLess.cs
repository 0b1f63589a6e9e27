/*
 * Class with a null relic and basic indices that throw NotImplementedException when read.
 */
using UnityEngine;

public class ClassLess : CharacterClass
{
    public override string Name => "No Class";
    public override int BasicOffensiveIndex => throw new System.NotImplementedException();
    public override int BasicDefensiveIndex => throw new System.NotImplementedException();

    public override Relic CharacterRelic => null;
}
