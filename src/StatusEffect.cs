/*
 * Effects that give monsters a Vulnerable or Weak status, either to the current target or to every
 * monster in the combat. Each one picks the modifier class from StatusType, passes StatusTime to
 * it, and then calls Monster.NewStatus.
 */
using UnityEngine;

public class StatusAllEffect : CardEffect
{
    Status StatusType;
    int StatusTime;
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        foreach (Monster monster in currentCombat.monsters)
        {
            MonsterStatus newStatus;
            // Any Status other than Vulnerable produces a Weak modifier. The object is built
            // inside the loop, so each monster gets its own instance.
            if (StatusType == Status.Vulnerable)
            {
                newStatus = new VulnerableMonsterModifier(StatusTime);
            }
            else
            {
                newStatus = new WeakMonsterModifier(StatusTime);
            }
            monster.NewStatus(newStatus);
        }
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return StatusType + "(" + StatusTime + ") all enemies";
    }

    public override string GetText(Card card)
    {
        return StatusType + "(" + StatusTime + ") all enemies";
    }

    public override bool RequiresTarget()
    {
        return false;
    }

    public StatusAllEffect(Status _stat, int _time)
    {
        StatusType = _stat;
        StatusTime = _time;
    }
}

public class StatusEffect : CardEffect
{
    Status StatusType;
    int StatusTime;
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        MonsterStatus newStatus;
        if (StatusType == Status.Vulnerable)
        {
            newStatus = new VulnerableMonsterModifier(StatusTime);
        }
        else
        {
            newStatus = new WeakMonsterModifier(StatusTime);
        }
        // Uses currentCombat.Target, which is why RequiresTarget returns true here but false in
        // StatusAllEffect.
        currentCombat.Target.NewStatus(newStatus);
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return StatusType + " " + StatusTime;
    }

    public override string GetText(Card card)
    {
        return StatusType + " " + StatusTime;
    }

    public override bool RequiresTarget()
    {
        return true;
    }

    public StatusEffect(Status _stat, int _amt)
    {
        StatusType = _stat;
        StatusTime = _amt;
    }
}
