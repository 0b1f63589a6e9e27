/*
 * A card modifier that also supplies a name prefix and an eligibility rule.
 */
using UnityEngine;

public abstract class CardPrefixModifier : CardModifier
{
    public abstract string GetPrefixName();
    public abstract bool EffectsMatch(CardData card);
    public abstract string MatchString();
}
