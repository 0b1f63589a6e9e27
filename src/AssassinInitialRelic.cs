/*
 * Relic whose modifier queues a times-two attack multiplier at combat begin; each call builds a
 * new one.
 */
using UnityEngine;

public class AssassinInitialRelic : Relic
{
    public override string Name => "Cloack of Darkness";

    public override string Description => "Doube the first attack you do every combat";

    public override CombatModifier GetRelicModifier()
    {
        return new DoubleFirstAttackEveryCombatModifier();
    }
}
