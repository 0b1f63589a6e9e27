/*
 * Relic whose modifier adds one action point at combat begin; each call builds a new modifier.
 */
using UnityEngine;

public class ArcanistInitialRelic : Relic
{
    public override string Name => "Enegy Orb";

    public override string Description => "You gain AC +1 at the start of each combat";

    public override CombatModifier GetRelicModifier()
    {
        return new EnergizeOnCombatBeginModifier();
    }
}
