/*
 * Relic whose modifier deals 1 damage back to the acting monster; each call builds a new one.
 */
using UnityEngine;

public class KnightInitialRelic : Relic
{
    public override string Name => "Barbed Armor";

    public override string Description => "Whenever a enemy attacks you, give 1 damage back";

    public override CombatModifier GetRelicModifier()
    {
        return new RetaliateModifier(1);
    }
}
