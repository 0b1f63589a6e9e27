/*
 * Provides prefixes for defending cards. Each prefix qualifies only if the CardData has an effect
 * whose exact type is DefendEffect, so a subclass would not match. Armored also excludes the
 * Assassin and Maniac class names.
 */
using System.Linq;

public class ArmoredPrefix : CardPrefixModifier
{
    /// <summary>
    /// A defense factor of 1.25, for example 8 times 1.25 is 10.
    /// </summary>
    public override float DefendMultiplier(Card card)
    {
        return 1.25f;
    }

    public override bool EffectsMatch(CardData card)
    {
        CardEffect[] effects = card.GetCardEffects();
        return effects.Any(x => x.GetType() == typeof(DefendEffect)) && card.GetCardClass().Name != "Assassin" && card.GetCardClass().Name != "Maniac";
    }

    public override string GetPrefixName()
    {
        return "Armored";
    }

    public override string MatchString()
    {
        return "Has defense effect, class not assassin, class not maniac";
    }
}

public class BarbedPrefix : CardPrefixModifier
{
    /// <summary>
    /// The Card constructor places the added RetaliateThisTurnEffect(1) before the card's own
    /// effects.
    /// </summary>
    public override CardEffect[] AddEffects()
    {
        return new CardEffect[] { new RetaliateThisTurnEffect(1) };
    }

    public override bool EffectsMatch(CardData card)
    {
        CardEffect[] effects = card.GetCardEffects();
        return effects.Any(x => x.GetType() == typeof(DefendEffect));
    }

    public override string GetPrefixName()
    {
        return "Barbed";
    }

    public override string MatchString()
    {
        return "Has defense effect";
    }
}

public class BrokenPrefix : CardPrefixModifier
{
    /// <summary>
    /// The opposite of Armored: a 0.75 defense factor, with no class limit.
    /// </summary>
    public override float DefendMultiplier(Card card)
    {
        return 0.75f;
    }

    public override bool EffectsMatch(CardData card)
    {
        CardEffect[] effects = card.GetCardEffects();
        return effects.Any(x => x.GetType() == typeof(DefendEffect));
    }

    public override string GetPrefixName()
    {
        return "Broken";
    }

    public override string MatchString()
    {
        return "Has defense effect";
    }
}
