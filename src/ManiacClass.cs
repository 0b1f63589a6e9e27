/*
 * Maniac class: indices 89 and 90, and a new ManiacInitialRelic on every CharacterRelic read.
 */
using UnityEngine;

public class ManiacClass : CharacterClass
{
    public override string Name => "Maniac";
    public override int BasicOffensiveIndex => 89;
    public override int BasicDefensiveIndex => 90;

    public override Relic CharacterRelic => new ManiacInitialRelic();
}
