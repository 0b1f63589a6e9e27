/*
 * Knight class: indices 108 and 109, and a new KnightInitialRelic on every CharacterRelic read.
 */
using UnityEngine;

public class KnightClass : CharacterClass
{
    public override string Name => "Knight";
    public override int BasicOffensiveIndex => 108;
    public override int BasicDefensiveIndex => 109;

    public override Relic CharacterRelic => new KnightInitialRelic();
}
