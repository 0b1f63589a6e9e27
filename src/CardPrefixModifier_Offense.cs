/*
 * Provides prefixes that change attack cards. Eligibility looks for an effect whose exact type is
 * AttackEffect or AttackAllEffect; Brutal accepts only AttackEffect. It also compares the
 * CharacterClass name with a fixed string. The cost changes feed Card's add-then-multiply cost
 * calculation.
 */
using System.Linq;

public class BrutalPrefix : CardPrefixModifier
{
    /// <summary>
    /// Brutal pairs a doubled attack with an added PayLifeEffect(1), and only Maniac cards qualify.
    /// </summary>
    public override CardEffect[] AddEffects()
    {
        return new CardEffect[] { new PayLifeEffect(1) };
    }

    public override float AttackMultiplier(Card card)
    {
        return 2;
    }

    public override bool EffectsMatch(CardData card)
    {
        CardEffect[] effects = card.GetCardEffects();
        return effects.Any(x => x.GetType() == typeof(AttackEffect)) && card.GetCardClass().Name == "Maniac";
    }

    public override string GetPrefixName()
    {
        return "Brutal";
    }

    public override string MatchString()
    {
        return "Has attack effect, class maniac";
    }
}

public class HeavyPrefix : CardPrefixModifier
{
    public override float AttackMultiplier(Card card)
    {
        return 1.5f;
    }

    /// <summary>
    /// The +1 is added before cost multipliers, so base 2 under a factor of 2 becomes 6, not 5.
    /// </summary>
    public override int CostModifier(Card card)
    {
        return 1;
    }

    public override bool EffectsMatch(CardData card)
    {
        CardEffect[] effects = card.GetCardEffects();
        return (effects.Any(x => x.GetType() == typeof(AttackEffect) || x.GetType() == typeof(AttackAllEffect))) && card.GetCardClass().Name != "Assassin";
    }

    public override string GetPrefixName()
    {
        return "Heavy";
    }

    public override string MatchString()
    {
        return "Has attack effect, class not assassin";
    }
}

public class LightPrefix : CardPrefixModifier
{
    public override float AttackMultiplier(Card card)
    {
        return 0.75f;
    }

    /// <summary>
    /// Applies -1 to cost. The eligibility test rejects a base cost of 0 from the out-of-combat
    /// GetValue, and Card floors any negative total at 0.
    /// </summary>
    public override int CostModifier(Card card)
    {
        return -1;
    }

    public override bool EffectsMatch(CardData _data)
    {
        CardEffect[] effects = _data.GetCardEffects();
        return (effects.Any(x => x.GetType() == typeof(AttackEffect) || x.GetType() == typeof(AttackAllEffect))) && _data.GetCardClass().Name != "Knight" && _data.GetCost().GetValue() != 0;
    }

    public override string GetPrefixName()
    {
        return "Light";
    }

    public override string MatchString()
    {
        return "Has attack effect or splash effect, class not knight, cost not 0";
    }
}

public class ViolentPrefix : CardPrefixModifier
{
    /// <summary>
    /// A factor of 1.2, so 10 becomes 12.
    /// </summary>
    public override float AttackMultiplier(Card card)
    {
        return 1.2f;
    }

    public override bool EffectsMatch(CardData _data)
    {
        CardEffect[] effects = _data.GetCardEffects();
        return (effects.Any(x => x.GetType() == typeof(AttackEffect) || x.GetType() == typeof(AttackAllEffect))) && _data.GetCardClass().Name != "Cleric";
    }

    public override string GetPrefixName()
    {
        return "Violent";
    }

    public override string MatchString()
    {
        return "Has attack effect, class not cleric";
    }
}

public class WeakPrefix : CardPrefixModifier
{
    /// <summary>
    /// The same 0.75 factor as Light, but with no cost change and no class or cost limit.
    /// </summary>
    public override float AttackMultiplier(Card card)
    {
        return 0.75f;
    }

    public override bool EffectsMatch(CardData _data)
    {
        CardEffect[] effects = _data.GetCardEffects();
        return effects.Any(x => x.GetType() == typeof(AttackEffect) || x.GetType() == typeof(AttackAllEffect));
    }

    public override string GetPrefixName()
    {
        return "Weak";
    }

    public override string MatchString()
    {
        return "Has attack effect";
    }
}
