/*
 * Relic whose modifier deals 2 damage to every monster when a Power card is played; builds anew
 * each call.
 */
using UnityEngine;

public class WeathermanInitialRelic : Relic
{
    public override string Name => "Eye of the Storm";

    public override string Description => "Whenever you play a power card, deal 2 damage to every enemy";

    public override CombatModifier GetRelicModifier()
    {
        return new DealSplashOnPlayPowerModifier();
    }
}
