/*
 * A fixed multiplier whose text is meant to follow another value. The text is empty for 1 and " *
 * n" otherwise. Every GetValue overload, including the Monster one, returns the same number.
 */
using UnityEngine;

public class NumeralMultiplierValue : MultiplerValue
{
    int Numeral;

    public override string GetText(CombatInstance currentCombat)
    {
        if (Numeral != 1)
        {
            return " * " + Numeral.ToString();
        }
        return "";
    }

    public override string GetText()
    {
        if (Numeral != 1)
        {
            return " * " + Numeral.ToString();
        }
        return "";
    }

    public override int GetValue(CombatInstance currentCombat)
    {
        return Numeral;
    }

    public override int GetValue()
    {
        return Numeral;
    }

    public override string GetText(int overriteValue)
    {
        // Example: 3 gives " * 3", and 1 gives an empty string.
        if (overriteValue != 1) return " * " + overriteValue;
        return "";
    }

    public override int GetValue(Monster target)
    {
        return GetValue();
    }

    public NumeralMultiplierValue(int _num)
    {
        Numeral = _num;
    }
}
