/*
 * Arcanist class: indices 51 and 52, and a new ArcanistInitialRelic on every CharacterRelic read.
 */
using UnityEngine;

public class ArcanistClass : CharacterClass
{
    public override string Name => "Arcanist";
    public override int BasicOffensiveIndex => 51;
    public override int BasicDefensiveIndex => 52;

    public override Relic CharacterRelic => new ArcanistInitialRelic();
}
