/*
 * Assassin class: indices 17 and 18, and a new AssassinInitialRelic on every CharacterRelic read.
 */
using UnityEngine;

public class AssassinClass : CharacterClass
{
    public override string Name => "Assassin";
    public override int BasicOffensiveIndex => 17;
    public override int BasicDefensiveIndex => 18;

    public override Relic CharacterRelic => new AssassinInitialRelic();
}
