/*
 * Holds the fixed definition of a card: id, name, cost, type, rarity, class, effects, unlock level
 * and play/turn behaviors. Constructors without a CardBehavior derive one from the card type, and
 * constructors without an unlock level set it to 0. The getters return the stored objects
 * themselves. As a result, every Card built from one CardData shares the same behavior instances
 * and, when it has no prefix, the same effect array.
 */
using UnityEngine;

public class CardData
{
    private int CardIndex;
    private string CardName;
    private int UnlockLevel;
    private EffectValue CardCost;
    private CardType ThisType;
    private CardRarity ThisRarity;
    private CharacterClass CardClass;
    private CardEffect[] CardEffects;
    private CardBehavior ThisBehavior;

    /// <summary>
    /// Sets unlock level 0 and picks the behavior from the type through GetDefaultBehavior.
    /// </summary>
    public CardData(int _id, string _name, EffectValue _cost, CardType _type, CardRarity _rarity, CharacterClass _class, CardEffect[] _fxs)
    {
        CardIndex = _id;
        CardName = _name;
        CardCost = _cost;
        ThisType = _type;
        ThisRarity = _rarity;
        CardClass = _class;
        CardEffects = _fxs;
        UnlockLevel = 0;
        ThisBehavior = GetDefaultBehavior(ThisType);
    }

    public CardData(int _id, string _name, EffectValue _cost, CardType _type, CardRarity _rarity, CharacterClass _class, int _unlock, CardEffect[] _fxs)
    {
        CardIndex = _id;
        CardName = _name;
        CardCost = _cost;
        ThisType = _type;
        ThisRarity = _rarity;
        CardClass = _class;
        CardEffects = _fxs;
        UnlockLevel = _unlock;
        ThisBehavior = GetDefaultBehavior(ThisType);
    }

    /// <summary>
    /// This overload and the last one are the only way to give a card behaviors other than the type
    /// defaults, such as KeepInHandAfterTurnBehavior. This overload sets unlock level 0.
    /// </summary>
    public CardData(int _id, string _name, EffectValue _cost, CardType _type, CardRarity _rarity, CharacterClass _class, CardBehavior _behavior, CardEffect[] _fxs)
    {
        CardIndex = _id;
        CardName = _name;
        CardCost = _cost;
        ThisType = _type;
        ThisRarity = _rarity;
        CardClass = _class;
        CardEffects = _fxs;
        UnlockLevel = 0;
        ThisBehavior = _behavior;
    }

    public CardData(int _id, string _name, EffectValue _cost, CardType _type, CardRarity _rarity, CharacterClass _class, int _unlock, CardBehavior _behavior, CardEffect[] _fxs)
    {
        CardIndex = _id;
        CardName = _name;
        CardCost = _cost;
        ThisType = _type;
        ThisRarity = _rarity;
        CardClass = _class;
        CardEffects = _fxs;
        UnlockLevel = _unlock;
        ThisBehavior = _behavior;
    }

    public int GetUnlockLevel()
    {
        return UnlockLevel;
    }

    /// <summary>
    /// Power cards get PowerAfterPlayBehavior, which removes them from hand without adding them to
    /// the graveyard. Every other type goes to the graveyard. The after-turn behavior is always
    /// DefaultAfterTurnBehavior here.
    /// </summary>
    private CardBehavior GetDefaultBehavior(CardType _type)
    {
        AfterPlayBehavior apb;
        if (_type == CardType.Power) { apb = new PowerAfterPlayBehavior(); } else { apb = new DefaultAfterPlayBehavior(); }
        return new CardBehavior(apb, new DefaultAfterTurnBehavior());
    }

    public void LogCard()
    {
        Debug.Log("Id: " + CardIndex + ", Name: " + CardName + ", Cost: " + CardCost);
    }
    public int GetId() { return CardIndex; }
    public string GetName() { return CardName; }
    public EffectValue GetCost() { return CardCost; }
    public CardType GetCardType() { return ThisType; }
    public CardRarity GetCardRarity() { return ThisRarity; }
    public CharacterClass GetCardClass() { return CardClass; }
    public CardEffect[] GetCardEffects() { return CardEffects; }
    public AfterPlayBehavior GetAfterPlayBehavior() { return ThisBehavior.afterPlayBehavior; }
    public AfterTurnBehavior GetAfterTurnBehavior() { return ThisBehavior.afterTurnBehavior; }
}
