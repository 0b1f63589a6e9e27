/*
 * Relic whose modifier heals the player one life when combat ends; each call builds a new one.
 */
using UnityEngine;

public class ClericInitialRelic : Relic
{
    public override string Name => "Divine Necklace";

    public override string Description => "Heal 1 HP after each combat";

    public override CombatModifier GetRelicModifier()
    {
        return new HealAfterCombatModifier();
    }
}
