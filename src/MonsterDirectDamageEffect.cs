/*
 * Monster effect that takes a fixed amount from the player through LoseLife rather than
 * TakeDamage; no monster modifiers change the amount.
 */
using UnityEngine;

public class MonsterDirectDamageEffect : MonsterEffect
{
    int DirectDamage;
    public override void DoFX(CombatInstance combatInstance, Monster this_monster)
    {
        combatInstance.player.LoseLife(DirectDamage);
    }

    public override string GetIntention(Monster this_monster)
    {
        return GetIntention();
    }

    public override string GetIntention()
    {
        return "Direct Damage " + DirectDamage;
    }

    public MonsterDirectDamageEffect(int _dmg)
    {
        DirectDamage = _dmg;
    }
}
