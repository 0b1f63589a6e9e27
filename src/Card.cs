/*
 * Builds a playable card from shared CardData plus an optional name prefix, and computes what the
 * card currently costs, does and says. Modifiers live in three per-card lists with different
 * lifetimes (run, game, turn). GetAllModifiers merges them with the combat's global lists and the
 * prefix, and that merged list feeds cost, effects and targeting. The overloads without a
 * CombatInstance read only run modifiers and the prefix. Play and turn-end behaviors start as the
 * CardData's, can be swapped for one combat, and are restored by CleanGameModifiers.
 */
using System.Collections.Generic;
using UnityEngine;

public class Card : GameComponent
{
    private CardData ThisData;
    private CardEffect[] CardEffects;

    private AfterPlayBehavior ThisAfterPlayBehavior;
    private AfterTurnBehavior ThisAfterTurnBehavior;

    private CardPrefixModifier PrefixModifier;

    /// <summary>
    /// RunModifiers is never cleared in this class, and it is the only list the out-of-combat cost
    /// overloads read. GameModifiers and TurnModifiers are replaced wholesale by their Clean
    /// methods.
    /// </summary>
    private List<CardModifier> RunModifiers = new List<CardModifier>();
    private List<CardModifier> GameModifiers = new List<CardModifier>();
    private List<CardModifier> TurnModifiers = new List<CardModifier>();

    public Card(CardData _data, CardPrefixModifier _prefix) : base()
    {
        this.ThisData = _data;
        this.CardEffects = ThisData.GetCardEffects();
        this.ThisAfterPlayBehavior = _data.GetAfterPlayBehavior();
        this.ThisAfterTurnBehavior = _data.GetAfterTurnBehavior();

        // Prefix effects go in front of the card's own, so an Insightful prefix on a card with
        // effects [A] yields [DrawCardEffect(1), A]. Without a prefix the card keeps the
        // CardData's own array, so the two share it.
        if (_prefix != null)
        {
            PrefixModifier = _prefix;
            List<CardEffect> list = new List<CardEffect>(_prefix.AddEffects());
            list.AddRange(CardEffects);
            CardEffects = list.ToArray();
        }
    }

    /// <summary>
    /// The order is run, game, turn, combat-wide, then next-attack modifiers for Attack cards only,
    /// then the prefix last. This order fixes the sequence of rounded cost multiplications and of
    /// appended effects. A new list is built on every call.
    /// </summary>
    public List<CardModifier> GetAllModifiers(CombatInstance combatInstance)
    {
        List<CardModifier> list = new List<CardModifier>();
        list.AddRange(RunModifiers);
        list.AddRange(GameModifiers);
        list.AddRange(TurnModifiers);
        list.AddRange(combatInstance.GlobalCardModifiers);
        if (GetCardType() == CardType.Attack)
        {
            list.AddRange(combatInstance.GlobalNextAttackCardModifiers);
        }
        if (PrefixModifier != null) { list.Add(PrefixModifier); }
        return list;
    }

    public List<CardModifier> GetAllModifiersOutsideCombat()
    {
        List<CardModifier> list = new List<CardModifier>();
        list.AddRange(RunModifiers);
        if (PrefixModifier != null) { list.Add(PrefixModifier); }
        return list;
    }

    public void AddRunModifier(CardModifier _mod)
    {
        this.RunModifiers.Add(_mod);
    }

    public void AddGameModifier(CardModifier _modifier)
    {
        this.GameModifiers.Add(_modifier);
    }

    /// <summary>
    /// Also drops any SetAfterPlayBehavior or SetAfterTurnBehavior override by re-reading the
    /// CardData's behaviors, so those overrides last only until this call.
    /// </summary>
    public void CleanGameModifiers()
    {
        this.GameModifiers = new List<CardModifier>();
        this.ThisAfterPlayBehavior = ThisData.GetAfterPlayBehavior();
        this.ThisAfterTurnBehavior = ThisData.GetAfterTurnBehavior();
    }

    public void AddTurnModifier(CardModifier _modifier)
    {
        this.TurnModifiers.Add(_modifier);
    }

    public void CleanTurnModifiers()
    {
        this.TurnModifiers = new List<CardModifier>();
    }

    public string GetName()
    {
        string str = "";
        if (PrefixModifier != null)
        {
            str += PrefixModifier.GetPrefixName() + " ";
        }
        str += ThisData.GetName();
        return str;
    }

    /// <summary>
    /// All additive changes are summed first, then each multiplier is applied in turn with rounding
    /// after every step, and the result is floored at 0. For example, base 3 plus Heavy's +1 gives
    /// 4, and a type factor of 2 then gives 8. Base 1 with -2 in total gives -1, returned as 0.
    /// </summary>
    public int GetCostValue(CombatInstance combatInstance)
    {
        int cost = ThisData.GetCost().GetValue(combatInstance);
        foreach (CardModifier cardModifier in GetAllModifiers(combatInstance))
        {
            cost += cardModifier.CostModifier(this);
        }
        foreach (CardModifier cardModifier in GetAllModifiers(combatInstance))
        {
            cost = Mathf.RoundToInt(cost * cardModifier.CostMultiplier(this));
        }
        if (cost < 0) { cost = 0; }
        return cost;
    }

    /// <summary>
    /// Mirrors GetCostValue as text, except that an ACValue cost shows "X" and skips modifiers
    /// entirely.
    /// </summary>
    public string GetCostText(CombatInstance combatInstance)
    {
        if (ThisData.GetCost() is ACValue) { return "X"; }
        int cost = ThisData.GetCost().GetValue(combatInstance);
        foreach (CardModifier cardModifier in GetAllModifiers(combatInstance))
        {
            cost += cardModifier.CostModifier(this);
        }
        foreach (CardModifier cardModifier in GetAllModifiers(combatInstance))
        {
            cost = Mathf.RoundToInt(cost * cardModifier.CostMultiplier(this));
        }
        if (cost < 0) { cost = 0; }
        return cost.ToString();
    }

    /// <summary>
    /// Modifier effects are appended after the card's own effects, in GetAllModifiers order. The
    /// prefix's effects are already among the card's own, from the constructor, so they are not
    /// added again.
    /// </summary>
    public CardEffect[] GetCardEffects(CombatInstance combatInstance)
    {
        List<CardEffect> list = new List<CardEffect>(CardEffects);
        foreach (CardModifier cardModifier in GetAllModifiers(combatInstance))
        {
            if (cardModifier != PrefixModifier) { list.AddRange(cardModifier.AddEffects()); }
        }
        return list.ToArray();
    }

    /// <summary>
    /// Returns true if any effect requires a target, including effects added by modifiers. The loop
    /// breaks on the iteration after the first match.
    /// </summary>
    public bool RequiresTarget(CombatInstance combatInstance)
    {
        bool requiresTarget = false;
        foreach (CardEffect cardEffect in GetCardEffects(combatInstance))
        {
            if (requiresTarget)
            {
                break;
            }
            if (cardEffect.RequiresTarget())
            {
                requiresTarget = true;
            }
        }
        return requiresTarget;
    }

    /// <summary>
    /// Uses the same add, multiply and floor steps as the combat overload. The base comes from the
    /// parameterless GetValue, and only run modifiers and the prefix count.
    /// </summary>
    public int GetCostValue()
    {
        int cost = ThisData.GetCost().GetValue();
        foreach (CardModifier cardModifier in GetAllModifiersOutsideCombat())
        {
            cost += cardModifier.CostModifier(this);
        }
        foreach (CardModifier cardModifier in GetAllModifiersOutsideCombat())
        {
            cost = Mathf.RoundToInt(cost * cardModifier.CostMultiplier(this));
        }
        if (cost < 0) { cost = 0; }
        return cost;
    }

    public string GetCostText()
    {
        if (ThisData.GetCost() is ACValue) { return "X"; }
        int cost = ThisData.GetCost().GetValue();
        foreach (CardModifier cardModifier in GetAllModifiersOutsideCombat())
        {
            cost += cardModifier.CostModifier(this);
        }
        foreach (CardModifier cardModifier in GetAllModifiersOutsideCombat())
        {
            cost = Mathf.RoundToInt(cost * cardModifier.CostMultiplier(this));
        }
        if (cost < 0) { cost = 0; }
        return cost.ToString();
    }

    /// <summary>
    /// Reads only the card's own and prefix effects, not modifier-added ones. Each text is followed
    /// by ". ", while the parameterless overload uses "; " and passes this card.
    /// </summary>
    public string GetText(CombatInstance currentCombat, Card card)
    {
        string str = "";
        foreach (CardEffect cardEffect in CardEffects)
        {
            str = str + cardEffect.GetText(currentCombat, card) + ". ";
        }
        return str;
    }

    public string GetText()
    {
        string str = "";
        foreach (CardEffect cardEffect in CardEffects)
        {
            str = str + cardEffect.GetText(this) + "; ";
        }
        return str;
    }

    // Metadata queries.
    public CardType GetCardType() { return this.ThisData.GetCardType(); }
    public AfterPlayBehavior GetAfterPlayBehavior() { return this.ThisAfterPlayBehavior; }

    /// <summary>
    /// WARNING: This will not save after the game ends, used only for temporary in-combat behavior changes.
    /// </summary>
    public void SetAfterPlayBehavior(AfterPlayBehavior _behavior) { this.ThisAfterPlayBehavior = _behavior; }
    public AfterTurnBehavior GetAfterTurnBehavior() { return this.ThisAfterTurnBehavior; }
    /// <summary>
    /// WARNING: This will not save after the game ends, used only for temporary in-combat behavior changes.
    /// </summary>
    public void SetAfterTurnBehavior(AfterTurnBehavior _behavior) { this.ThisAfterTurnBehavior = _behavior; }
    /// <summary>
    /// The index is the CardData id, so every Card built from the same data returns it.
    /// </summary>
    public int GetIndex() { return this.ThisData.GetId(); }
    public CharacterClass GetCharacterClass() { return this.ThisData.GetCardClass(); }
    public CardRarity GetRarity() { return this.ThisData.GetCardRarity(); }
}
