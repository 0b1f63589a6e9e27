/*
 * Cleric class: indices 70 and 71, and a new ClericInitialRelic on every CharacterRelic read.
 */
using UnityEngine;

public class ClericClass : CharacterClass
{
    public override string Name => "Cleric";
    public override int BasicOffensiveIndex => 70;
    public override int BasicDefensiveIndex => 71;

    public override Relic CharacterRelic => new ClericInitialRelic();
}
