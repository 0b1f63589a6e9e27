/// <summary>
/// Rarity tiers a card can have, from Basic up to Rare.
/// </summary>
public enum CardRarity
{
    Basic,
    Commom,
    Uncommom,
    Rare,
}
