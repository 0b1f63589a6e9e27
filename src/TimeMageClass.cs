/*
 * Time Mage class: indices 127 and 128, and a new TimeMageInitialRelic on every CharacterRelic
 * read.
 */
using UnityEngine;

public class TimeMageClass : CharacterClass
{
    public override string Name => "Time Mage";
    public override int BasicOffensiveIndex => 127;
    public override int BasicDefensiveIndex => 128;

    public override Relic CharacterRelic => new TimeMageInitialRelic();
}
