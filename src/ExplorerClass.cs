/*
 * Explorer class: indices 0 and 1, and a new ExplorerInitialRelic on every CharacterRelic read.
 */
using UnityEngine;

public class ExplorerClass : CharacterClass
{
    public override string Name => "Explorer";
    public override int BasicOffensiveIndex => 0;
    public override int BasicDefensiveIndex => 1;

    public override Relic CharacterRelic => new ExplorerInitialRelic();
}
