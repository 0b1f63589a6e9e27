/*
 * Provides prefixes that change cost or add extra effects instead of scaling attack or defense.
 */
using System.Linq;

public class EnergizedPrefix : CardPrefixModifier
{
    public override int CostModifier(Card card)
    {
        return -1;
    }

    public override bool EffectsMatch(CardData card)
    {
        // Only Weatherman or Arcanist cards whose parameterless cost is neither 0 nor 1 qualify,
        // so with the -1 a base cost of 2 becomes 1.
        return (card.GetCardClass().Name == "Weatherman" || card.GetCardClass().Name == "Arcanist") ? card.GetCost().GetValue() != 0 && card.GetCost().GetValue() != 1 : false;
    }

    public override string GetPrefixName()
    {
        return "Energized";
    }

    public override string MatchString()
    {
        return "Class weatherman or arcanist, value not 0 nor 1";
    }
}

public class InsightfulPrefix : CardPrefixModifier
{
    /// <summary>
    /// DrawCardEffect(1) goes ahead of the card's own effects and is offset by the +1 cost. Any
    /// Skill card qualifies, whatever its class.
    /// </summary>
    public override CardEffect[] AddEffects()
    {
        return new CardEffect[] { new DrawCardEffect(1) };
    }

    public override int CostModifier(Card card)
    {
        return 1;
    }

    public override bool EffectsMatch(CardData card)
    {
        return card.GetCardType() == CardType.Skill;
    }

    public override string GetPrefixName()
    {
        return "Insightful";
    }

    public override string MatchString()
    {
        return "Card type skill";
    }
}

public class StealthyPrefix : CardPrefixModifier
{
    public override CardEffect[] AddEffects()
    {
        return new CardEffect[] { new StealthEffect() };
    }

    public override bool EffectsMatch(CardData card)
    {
        CardEffect[] effects = card.GetCardEffects();
        CardEffect[] existingEffects = card.GetCardEffects();
        // Requires an exact DefendEffect and the Assassin class. It refuses cards that already
        // carry a StealthEffect, so the added one is never a second.
        return (effects.Any(x => x.GetType() == typeof(DefendEffect)) && card.GetCardClass().Name == "Assassin") && !existingEffects.Any(x => x.GetType() == typeof(StealthEffect));
    }

    public override string GetPrefixName()
    {
        return "Stealthy";
    }

    public override string MatchString()
    {
        return "Has defense effect, class assassin, card doest not countain stealth effect";
    }
}
