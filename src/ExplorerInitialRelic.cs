/*
 * Relic whose modifier draws one extra card at combat begin; each call builds a new modifier.
 */
using UnityEngine;

public class ExplorerInitialRelic : Relic
{
    public override string Name => "Backpack";

    public override string Description => "Draw an extra card at the begining of each combat";

    public override CombatModifier GetRelicModifier()
    {
        return new DrawOnCombataBeginModifier();
    }
}
