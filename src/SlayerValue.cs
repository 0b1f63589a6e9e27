/*
 * A multiplier that doubles against one monster type. It returns 2 when a monster's TypeName
 * equals the stored type's and 1 otherwise. The combat overload checks currentCombat.Target, and
 * the Monster overload checks the given monster.
 */
using UnityEngine;

public class SlayerValue : MultiplerValue
{
    MonsterType SlayerType;
    public override string GetText(CombatInstance currentCombat)
    {
        return GetText();
    }


    public override string GetText()
    {
        return " " + SlayerType.TypeName + " Slayer";
    }

    public override int GetValue(CombatInstance currentCombat)
    {
        // Needs currentCombat.Target to be set. Types are compared by their TypeName strings, not
        // as objects.
        if(currentCombat.Target.GetMonsterType().TypeName == SlayerType.TypeName)
        {
            return 2;
        }
        else
        {
            return 1;
        }
    }

    public override int GetValue()
    {
        // Without a combat or monster there is nothing to compare, and 0 is returned.
        return 0;
    }

    public override string GetText(int overriteValue)
    {
        return GetText();
    }

    public override int GetValue(Monster target)
    {
        if (target.GetMonsterType().TypeName == SlayerType.TypeName)
        {
            return 2;
        }
        else
        {
            return 1;
        }
    }

    public SlayerValue(MonsterType _type)
    {
        SlayerType = _type;
    }
}
