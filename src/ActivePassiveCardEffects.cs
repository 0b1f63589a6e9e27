/*
 * Card effects that either act at once or install lasting combat modifiers. Most DoFX methods
 * build a modifier from the stored constructor arguments and add it to
 * currentCombat.CombatModifiers or currentCombat.TurnModifiers. From then on the modifier does the
 * work, and the effect only supplies its settings and its card text. There are two GetText
 * overloads: the one taking a CombatInstance can show live numbers from an EffectValue, and the
 * card-only one shows the static form. Many classes simply forward one overload to the other.
 * LastResourceEffect wraps another effect and gates it on life, and MutiplyOnTurnModifiersEffect
 * edits modifiers already present instead of adding one.
 */
using UnityEngine;

/// <summary>
/// Wraps another CardEffect and passes through its text and its target requirement. It runs the
/// wrapped effect only while the player is below half of max life.
/// </summary>
public class LastResourceEffect : CardEffect
{
    /// <summary>
    /// Every member dereferences the wrapped effect, so the constructor must set it before any
    /// other call.
    /// </summary>
    CardEffect ThisEffect;

    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        // This uses integer division. With max life 25 the threshold is 25/2 = 12, so the effect
        // fires only at life 11 or less. With 20 of 40 life it does not fire, because 20 is not
        // below 20.
        if (currentCombat.player.GetPlayerLife() < currentCombat.player.GetPlayerMaxLife()/2)
        {
            ThisEffect.DoFX(currentCombat, card);
        }
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        // The inner effect's text is wrapped, so the combat overload still shows the inner
        // effect's live values.
        return "Last Resource (" + ThisEffect.GetText(currentCombat, card) + ")";
    }

    public override string GetText(Card card)
    {
        return "Last Resource (" + ThisEffect.GetText(card) + ")";
    }

    public override bool RequiresTarget()
    {
        // A targeted inner effect makes the wrapper targeted too, even when the life check later
        // skips the effect.
        return ThisEffect.RequiresTarget();
    }

    public LastResourceEffect(CardEffect _effect)
    {
        ThisEffect = _effect;
    }
}

/// <summary>
/// Installs an AddACOnTurnModifier through CombatModifiers. EnergizerEffect adds the same modifier
/// to TurnModifiers instead.
/// </summary>
public class ACOnTurnEffect : CardEffect
{
    int ACAmount;
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        currentCombat.CombatModifiers.Add(new AddACOnTurnModifier(ACAmount));
    }


    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return GetText(card);
    }


    public override string GetText(Card card)
    {
        return "Energize " + ACAmount + " every turn";
    }

    public override bool RequiresTarget()
    {
        return false;
    }

    public ACOnTurnEffect(int _amt)
    {
        ACAmount = _amt;
    }
}

/// <summary>
/// Adds an AddAcWhenMonsterDies modifier. The amount of 1 appears only in the text, because the
/// modifier is built without an argument.
/// </summary>
public class ACWhenMonsterDiesEffect : CardEffect
{
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        currentCombat.CombatModifiers.Add(new AddAcWhenMonsterDies());
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return "Whenever a monster dies, gain 1 AC";
    }

    public override string GetText(Card card)
    {
        return "Whenever a monster dies, gain 1 AC";
    }

    public override bool RequiresTarget()
    {
        return false;
    }

    public ACWhenMonsterDiesEffect()
    {

    }
}

/// <summary>
/// Adds a flat attack bonus to CombatModifiers. BuffAttackThisTurnEffect builds the same
/// AddAttackValueModifier but puts it in TurnModifiers.
/// </summary>
public class BuffAttackEffect : CardEffect
{
    int BuffAmount;
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        currentCombat.CombatModifiers.Add(new AddAttackValueModifier(BuffAmount));
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return "Your Attacks cause +" + BuffAmount + " damage";
    }

    public override string GetText(Card card)
    {
        return "Your Attacks cause +" + BuffAmount + " damage";
    }

    public override bool RequiresTarget()
    {
        return false;
    }

    public BuffAttackEffect(int _amt)
    {
        BuffAmount = _amt;
    }
}

public class BuffAttackThisTurnEffect : CardEffect
{
    int DamageAmount;
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        currentCombat.TurnModifiers.Add(new AddAttackValueModifier(DamageAmount));
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return GetText(card);
    }

    public override string GetText(Card card)
    {
        return "Buff Atq +" + DamageAmount + " this turn";
    }

    public override bool RequiresTarget()
    {
        return false;
    }

    public BuffAttackThisTurnEffect(int _amt)
    {
        DamageAmount = _amt;
    }
}

/// <summary>
/// Stores an EffectValue rather than an int. The modifier receives the value object itself, and the
/// combat text can show the value's current figure.
/// </summary>
public class DamageOnTurnEffect : CardEffect
{
    EffectValue DamageValue;
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        currentCombat.CombatModifiers.Add(new DamageOnTurnModifier(DamageValue));
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        // The combat overload asks the EffectValue for live text. For example, a
        // MonsterNumberValue with three monsters gives "Splash Attack for each monster in battle
        // (3) every turn".
        return "Splash Attack " + DamageValue.GetText(currentCombat) + " every turn";
    }

    public override string GetText(Card card)
    {
        return "Splash Attack " + DamageValue.GetText() + " every turn";
    }

    public override bool RequiresTarget()
    {
        return false;
    }

    public DamageOnTurnEffect(EffectValue _value)
    {
        DamageValue = _value;
    }
}

/// <summary>
/// Works like DamageOnTurnEffect but installs DamageOnTurnEndModifier. Only the modifier type and
/// the "turn end" wording differ.
/// </summary>
public class DamageOnTurnEndEffect : CardEffect
{
    EffectValue DamageValue;
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        currentCombat.CombatModifiers.Add(new DamageOnTurnEndModifier(DamageValue));
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return "Splash Attack " + DamageValue.GetText(currentCombat) + " every turn end";
    }

    public override string GetText(Card card)
    {
        return "Splash Attack " + DamageValue.GetText() + " every turn end";
    }

    public override bool RequiresTarget()
    {
        return false;
    }

    public DamageOnTurnEndEffect(EffectValue _value)
    {
        DamageValue = _value;
    }
}

/// <summary>
/// Keeps a CardType filter and an amount and gives both to the modifier. The type reaches the text
/// through string concatenation, which calls its ToString.
/// </summary>
public class DefenseOnPlayCardTypeEffect : CardEffect
{
    int DefenseAmount;
    CardType ThisType;
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        currentCombat.CombatModifiers.Add(new AddDefenseOnPlayCardTypeModifier(ThisType, DefenseAmount));
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return "Whenever you play a " + ThisType + " card, gain " + DefenseAmount + " defense";
    }

    public override string GetText(Card card)
    {
        return "Whenever you play a " + ThisType + " card, gain " + DefenseAmount + " defense";
    }

    public override bool RequiresTarget()
    {
        return false;
    }

    public DefenseOnPlayCardTypeEffect(CardType _type, int _amt)
    {
        ThisType = _type;
        DefenseAmount = _amt;
    }
}

/// <summary>
/// Gives per-turn defense driven by an EffectValue. MutiplyOnTurnModifiersEffect can later change
/// the multiplier of the AddDefenseOnTurnModifier installed here.
/// </summary>
public class DefenseOnTurnEffect : CardEffect
{
    EffectValue DefenseValue;
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        currentCombat.CombatModifiers.Add(new AddDefenseOnTurnModifier(DefenseValue));
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return "Defend every turn " + DefenseValue.GetText(currentCombat);
    }

    public override string GetText(Card card)
    {
        return "Defend every turn " + DefenseValue.GetText();
    }

    public override bool RequiresTarget()
    {
        return false;
    }

    public DefenseOnTurnEffect(EffectValue value)
    {
        DefenseValue = value;
    }
}

/// <summary>
/// Adds a DoubleFirstAttackEveryTurn modifier to CombatModifiers. The effect takes no settings.
/// </summary>
public class DoubleEveryFirstAttackEffect : CardEffect
{
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        currentCombat.CombatModifiers.Add(new DoubleFirstAttackEveryTurn());
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return GetText(card);
    }

    public override string GetText(Card card)
    {
        return "Doube Every First Attack Every Turn";
    }

    public override bool RequiresTarget()
    {
        return false;
    }

    public DoubleEveryFirstAttackEffect()
    {

    }
}

/// <summary>
/// Adds a DrawCardOnLoselife modifier to CombatModifiers. The effect takes no settings.
/// </summary>
public class DrawCardOnLoseLifeEffect : CardEffect
{
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        currentCombat.CombatModifiers.Add(new DrawCardOnLoselife());
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return GetText(card);
    }

    public override string GetText(Card card)
    {
        return "Whenever you lose life, draw a card";
    }

    public override bool RequiresTarget()
    {
        return false;
    }

    public DrawCardOnLoseLifeEffect()
    {

    }
}

/// <summary>
/// Keeps only the card type. No draw count is passed to the modifier, while the text promises one
/// card.
/// </summary>
public class DrawOnPlayCardTypeEffect : CardEffect
{
    CardType ThisType;
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        currentCombat.CombatModifiers.Add(new DrawOnPlayCardTypeModifier(ThisType));
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return "Whenver you play a " + ThisType + " card, draw a card";
    }

    public override string GetText(Card card)
    {
        return "Whenver you play a " + ThisType + " card, draw a card";
    }

    public override bool RequiresTarget()
    {
        return false;
    }

    public DrawOnPlayCardTypeEffect(CardType _type)
    {
        ThisType = _type;
    }
}

/// <summary>
/// Passes the draw count to DrawOnTurnModifier. The text reads "extra cards" for every count,
/// including 1.
/// </summary>
public class DrawOnTurnEffect : CardEffect
{
    int DrawAmount;
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        currentCombat.CombatModifiers.Add(new DrawOnTurnModifier(DrawAmount));
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return "Draw " + DrawAmount + " extra cards every turn";
    }

    public override string GetText(Card card)
    {
        return "Draw " + DrawAmount + " extra cards every turn";
    }

    public override bool RequiresTarget()
    {
        return false;
    }

    public DrawOnTurnEffect(int _amt)
    {
        DrawAmount = _amt;
    }
}

/// <summary>
/// Adds a DrawWhenMonsterDies modifier to CombatModifiers. The effect takes no settings.
/// </summary>
public class DrawWhenMonsterDiesEffect : CardEffect
{
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        currentCombat.CombatModifiers.Add(new DrawWhenMonsterDies());
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return "Whenever a monster dies, draw a card";
    }

    public override string GetText(Card card)
    {
        return "Whenever a monster dies, draw a card";
    }


    public override bool RequiresTarget()
    {
        return false;
    }

    public DrawWhenMonsterDiesEffect()
    {

    }
}

/// <summary>
/// Uses the same modifier as ACOnTurnEffect but places it in TurnModifiers, which is the only
/// difference in DoFX.
/// </summary>
public class EnergizerEffect : CardEffect
{
    int ACAmount;
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        currentCombat.TurnModifiers.Add(new AddACOnTurnModifier(ACAmount));
    }


    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return GetText(card);
    }


    public override string GetText(Card card)
    {
        return "Energize " + ACAmount;
    }

    public override bool RequiresTarget()
    {
        return false;
    }

    public EnergizerEffect(int _amt)
    {
        ACAmount = _amt;
    }
}
public class FatigueEffect : CardEffect
{
    int ACAmount;
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        // The stored amount is negated, so FatigueEffect(2) adds an AddACOnTurnModifier of -2 to
        // TurnModifiers. A negative constructor argument would therefore add AC.
        currentCombat.TurnModifiers.Add(new AddACOnTurnModifier(-ACAmount));
    }


    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return GetText(card);
    }


    public override string GetText(Card card)
    {
        return "Fatigue (" + ACAmount + ")";
    }

    public override bool RequiresTarget()
    {
        return false;
    }

    public FatigueEffect(int _amt)
    {
        ACAmount = _amt;
    }
}
/// <summary>
/// Adds a FreeFirstAttackEveryTurn modifier to CombatModifiers.
/// </summary>
public class FreeFirstAttackEffect : CardEffect
{
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        currentCombat.CombatModifiers.Add(new FreeFirstAttackEveryTurn());
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return GetText(card);
    }

    public override string GetText(Card card)
    {
        return "First Attack is Free Every Turn";
    }

    public override bool RequiresTarget()
    {
        return false;
    }

    public FreeFirstAttackEffect()
    {

    }
}

/// <summary>
/// Changes the multiplier on on-turn damage and defense modifiers that are active when the card
/// resolves. Modifiers added afterwards keep their own multiplier, because the scan runs only once,
/// inside DoFX.
/// </summary>
public class MutiplyOnTurnModifiersEffect : CardEffect
{
    int Multiplier;
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        foreach (CombatModifier modifier in currentCombat.GetAllActiveModifiers())
        {
            // Exact type match, so subclasses of DamageOnTurnModifier are not matched.
            if (modifier.GetType() == typeof(DamageOnTurnModifier))
            {
                ((DamageOnTurnModifier)modifier).SetMultiplier(Multiplier);
            }
            // This is a separate if rather than else if. GetType equals only one type, so at most
            // one branch runs per modifier.
            if (modifier.GetType() == typeof(AddDefenseOnTurnModifier))
            {
                ((AddDefenseOnTurnModifier)modifier).SetMultiplier(Multiplier);
            }
        }
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return "Multiply all Damage on turn/Defense on turn active effects by " + Multiplier;
    }

    public override string GetText(Card card)
    {
        return "Multiply all Damage on turn/Defense on turn active effects by " + Multiplier;
    }

    public override bool RequiresTarget()
    {
        return false;
    }

    public MutiplyOnTurnModifiersEffect(int _amt)
    {
        Multiplier = _amt;
    }
}

/// <summary>
/// Installs PreserveDefenseModifier in CombatModifiers. A TakeAwayAmount of 0 is the case the text
/// treats as keeping all defense.
/// </summary>
public class PreserveDefenseEffect : CardEffect
{
    int TakeAwayAmount;
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        currentCombat.CombatModifiers.Add(new PreserveDefenseModifier(TakeAwayAmount));
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        // An amount of 3 yields the "Lose 3 defense" wording. Only 0 falls through to the
        // full-preservation wording, so negative amounts also take the first branch.
        if (TakeAwayAmount != 0) return "Lose " + TakeAwayAmount + " defense instead of reseting it every turn";
        return "You don't lose defense at new turns";
    }

    public override string GetText(Card card)
    {
        if (TakeAwayAmount != 0) return "Lose " + TakeAwayAmount + " defense instead of reseting it every turn";
        return "You don't lose defense at new turns";
    }

    public override bool RequiresTarget()
    {
        return false;
    }

    public PreserveDefenseEffect(int takeaway_amount)
    {
        TakeAwayAmount = takeaway_amount;
    }
}

/// <summary>
/// Uses the same modifier as PreserveDefenseEffect but places it in TurnModifiers, and the wording
/// speaks of this turn only.
/// </summary>
public class PreserveDefenseOverTurnEffect : CardEffect
{
    int TakeAwayAmount;
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        currentCombat.TurnModifiers.Add(new PreserveDefenseModifier(TakeAwayAmount));
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        if (TakeAwayAmount != 0) return "Lose " + TakeAwayAmount + " defense instead of reseting this turn";
        return "You don't lose defense this turn";
    }

    public override string GetText(Card card)
    {
        if (TakeAwayAmount != 0) return "Lose " + TakeAwayAmount + " defense instead of reseting this turn";
        return "You don't lose defense this turn";
    }

    public override bool RequiresTarget()
    {
        return false;
    }

    public PreserveDefenseOverTurnEffect(int takeaway_amount)
    {
        TakeAwayAmount = takeaway_amount;
    }
}

/// <summary>
/// Adds a RageModifier with no settings. The stronger-attacks rule lives in the modifier.
/// </summary>
public class RageEffect : CardEffect
{
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        currentCombat.CombatModifiers.Add(new RageModifier());
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return "Everytime an enemy attacks you, your attacks get stronger";
    }

    public override string GetText(Card card)
    {
        return "Everytime an enemy attacks you, your attacks get stronger";
    }

    public override bool RequiresTarget()
    {
        return false;
    }

    public RageEffect()
    {

    }
}

/// <summary>
/// Adds a RetaliateModifier carrying the amount to TurnModifiers, which matches the "this turn"
/// text.
/// </summary>
public class RetaliateThisTurnEffect : CardEffect
{
    int RetaliationAmount;
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        currentCombat.TurnModifiers.Add(new RetaliateModifier(RetaliationAmount));
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return GetText(card);
    }

    public override string GetText(Card card)
    {
        return "Retaliate  " + RetaliationAmount + " this turn";
    }

    public override bool RequiresTarget()
    {
        return false;
    }

    public RetaliateThisTurnEffect(int retaliate_amt)
    {
        RetaliationAmount = retaliate_amt;
    }
}

public class StealthEffect : CardEffect
{
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        // Unlike the other effects here, this modifier is built with the combat instance itself.
        // It goes into TurnModifiers.
        currentCombat.TurnModifiers.Add(new StealthModifier(currentCombat));
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return "Stealth";
    }

    public override string GetText(Card card)
    {
        return "Stealth";
    }

    public override bool RequiresTarget()
    {
        return false;
    }

    public StealthEffect()
    {

    }
}

/// <summary>
/// Adds AddDefenseOnCardPlayModifier, which has no card-type filter, unlike
/// DefenseOnPlayCardTypeEffect.
/// </summary>
public class TacticianEffect : CardEffect
{
    int DefenseAmount;
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        currentCombat.CombatModifiers.Add(new AddDefenseOnCardPlayModifier(DefenseAmount));
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return "Whenever you play a card, gain " + DefenseAmount + " defense";
    }

    public override string GetText(Card card)
    {
        return "Whenever you play a card, gain " + DefenseAmount + " defense";
    }

    public override bool RequiresTarget()
    {
        return false;
    }

    public TacticianEffect(int _amt)
    {
        DefenseAmount = _amt;
    }
}

/// <summary>
/// Adds DamageAllOnPlayCardModifier. The damage of 1 in the text is not passed to the modifier.
/// </summary>
public class ThousandCutsEffect : CardEffect
{
    public override void DoFX(CombatInstance currentCombat, Card card)
    {
        currentCombat.CombatModifiers.Add(new DamageAllOnPlayCardModifier());
    }

    public override string GetText(CombatInstance currentCombat, Card card)
    {
        return "Whenever you play a card, deal 1 damage on all enemies";
    }

    public override string GetText(Card card)
    {
        return "Whenever you play a card, deal 1 damage on all enemies";
    }

    public override bool RequiresTarget()
    {
        return false;
    }

    public ThousandCutsEffect()
    {

    }
}
