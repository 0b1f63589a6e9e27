/*
 * EffectValue implementations that either read a number from the player, the hand or the monsters,
 * or hold a fixed number. Each combat overload of GetText shows the live number in brackets, while
 * GetText(int) shows a supplied number instead. GetValue() without a combat returns 0 in every
 * class except NumeralValue, which returns its fixed number.
 */
using UnityEngine;

public class ACValue : EffectValue
{
    public override string GetText(CombatInstance currentCombat)
    {
        return "your current AC (" + currentCombat.player.GetCurrentActionPoints().ToString() + ")";
    }

    /// <summary>
    /// Without a combat the AC is unknown, so the text shows X.
    /// </summary>
    public override string GetText()
    {
        return "X";
    }

    public override string GetText(int overriteValue)
    {
        return "X (" + overriteValue + ")";
    }

    public override int GetValue(CombatInstance currentCombat)
    {
        return currentCombat.player.GetCurrentActionPoints();
    }

    public override int GetValue()
    {
        return 0;
    }
}

public class AddedACValue : EffectValue
{
    public override string GetText(CombatInstance currentCombat)
    {
        return "The aditional AC gained this turn (" + currentCombat.player.GetAditionalAC().ToString() + ")";
    }

    public override string GetText()
    {
        return "The aditional AC gained this turn";
    }

    public override string GetText(int overriteValue)
    {
        return "The aditional AC gained this turn (" + overriteValue + ")";
    }

    public override int GetValue(CombatInstance currentCombat)
    {
        return currentCombat.player.GetAditionalAC();
    }

    public override int GetValue()
    {
        return 0;
    }
}

public class CardTypeValue : EffectValue
{
    CardType ThisType;
    int BaseValue;
    public override string GetText(CombatInstance currentCombat)
    {
        // Calls GetValue, so the bracketed figure includes BaseValue. A base of 2 with three
        // matching cards shows (5).
        return GetBaseValueString() + "number of " + ThisType + " cards in your hand (" + GetValue(currentCombat) + ")";
    }

    public override string GetText()
    {
        return GetBaseValueString() + "number of " + ThisType + " cards in your hand";
    }

    public override string GetText(int overriteValue)
    {
        return GetBaseValueString() + "number of " + ThisType + " cards in your hand (" + overriteValue + ")";

    }

    string GetBaseValueString()
    {
        // A zero base is left out of the text, so CardTypeValue(0, t) reads as just the count.
        if(BaseValue != 0)
        {
            return BaseValue + " + ";
        }
        return "";
    }

    public override int GetValue(CombatInstance currentCombat)
    {
        int returnValue = BaseValue;
        // Counts the matching cards in the current hand and adds them to the base. An empty hand
        // returns BaseValue.
        for(int i = 0; i < currentCombat.PlayerHand.Count; i++)
        {
            if (currentCombat.PlayerHand[i].GetCardType() == ThisType)
            {
                returnValue++;
            }
        }
        return returnValue;
    }

    public override int GetValue()
    {
        return 0;
    }

    public CardTypeValue(int base_value, CardType cardType)
    {
        ThisType = cardType;
        BaseValue = base_value;
    }
}

public class MonsterNumberValue : EffectValue
{
    public MonsterNumberValue(){

    }

    public override string GetText(CombatInstance currentCombat)
    {
        // Prints the count of currentCombat.monsters, which is the same number GetValue returns.
        return GetText() + " (" + currentCombat.monsters.Count + ")";
    }

    public override string GetText()
    {
        return "for each monster in battle";
    }

    public override string GetText(int overriteValue)
    {
        return GetText() + " (" + overriteValue + ")";
    }

    public override int GetValue(CombatInstance currentCombat)
    {
        return currentCombat.monsters.Count;
    }

    public override int GetValue()
    {
        return 0;
    }
}

/// <summary>
/// Holds a fixed number. Both GetValue overloads return it, and both non-int GetText overloads
/// print it without brackets.
/// </summary>
public class NumeralValue : EffectValue
{
    int Numeral;
    public override string GetText(CombatInstance currentCombat)
    {
        return Numeral.ToString();
    }

    public override string GetText()
    {
        return Numeral.ToString();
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
        // Prints the supplied number in place of Numeral.
        return overriteValue.ToString();
    }

    public NumeralValue(int _num)
    {
        Numeral = _num;
    }
}

/// <summary>
/// Reads the player's defense through GetPlayerDefense, both for the live value and for the
/// bracketed text.
/// </summary>
public class PlayerBlockValue : EffectValue
{
    public override string GetText(CombatInstance currentCombat)
    {
        return "your current block (" + currentCombat.player.GetPlayerDefense().ToString() + ")";
    }
    public override string GetText()
    {
        return "your current block";
    }

    public override string GetText(int overriteValue)
    {
        return "your current block (" + overriteValue + ")";

    }

    public override int GetValue(CombatInstance currentCombat)
    {
        return currentCombat.player.GetPlayerDefense();
    }

    public override int GetValue()
    {
        return 0;
    }
}
