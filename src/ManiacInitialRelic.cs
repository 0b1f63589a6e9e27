/*
 * Relic holding one counting modifier built in its constructor; GetRelicModifier returns that same
 * instance every call, so its attack count carries over instead of restarting.
 */
using UnityEngine;

public class ManiacInitialRelic : Relic
{

    public override string Name => "Fingerless Gloves of the infinite rage";

    public override string Description => "For each four attacks you play, create a Fingernail Attack in your hand";

    CombatModifier ThisModifier;
    public ManiacInitialRelic()
    {
        ThisModifier = new EachFourAttacksCreateFingernailModifier();
    }
    public override CombatModifier GetRelicModifier()
    {
        return ThisModifier;
    }
}
