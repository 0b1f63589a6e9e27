/*
 * Relic whose modifier lets the player give Timeless to a hand card at combat begin; builds anew
 * each call.
 */
using UnityEngine;

public class TimeMageInitialRelic : Relic
{
    public override string Name => "Time Portal";

    public override string Description => "At the begin of each combat, give Timeless to a card from your hand";

    public override CombatModifier GetRelicModifier()
    {
        return new PickACardAndGiveTimelessModifier();
    }
}
