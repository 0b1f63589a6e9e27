/*
 * Weatherman class: indices 34 and 35, and a new WeathermanInitialRelic on every CharacterRelic
 * read.
 */
using UnityEngine;

public class WeathermanClass : CharacterClass
{
    public override string Name => "Weatherman";
    public override int BasicOffensiveIndex => 34;
    public override int BasicDefensiveIndex => 35;

    public override Relic CharacterRelic => new WeathermanInitialRelic();
}
