/*
 * Tests game rules directly on CardData, Card, Monster and CombatInstance, without the played
 * scene, after Engine.Reset clears the shared engine state. Two small subclasses act as modifiers
 * whose values the test sets: a fixed cost multiplier, and a bonus to damage taken that equals the
 * stack.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The arithmetic and deck rules that every combat rests on, through the game's own classes.
/// </summary>
public class RuleTests
{
    public RuleTests()
    {
        Engine.Reset();
    }

    class CostScale : CardModifier
    {
        readonly float scale;

        public CostScale(float scale)
        {
            this.scale = scale;
        }

        /// <summary>
        /// Returns the same scale for every card.
        /// </summary>
        public override float CostMultiplier(Card card) => scale;
    }

    class Padding : StackableMonsterModifier
    {
        /// <summary>
        /// Adds the stack count to each hit before the multipliers.
        /// </summary>
        public override int OnMonsterGetAttackedModify() => Stack;

        public override string GetModifierText() => "Padding";
    }

    static CardData Data(int cost, CardType type)
    {
        // Every card built here is id 1 with Knight's class and no effects; only cost and type
        // vary.
        return new CardData(1, "Strike", new NumeralValue(cost), type, CardRarity.Basic, new KnightClass(), new CardEffect[0]);
    }

    /// <summary>
    /// A combat with no monsters over a deck of plain cards, as CombatController.NewCombat builds it.
    /// </summary>
    static CombatInstance BareCombat(int deckSize)
    {
        GameObject game = new GameObject("Game");
        PlayerController player = game.AddComponent<PlayerController>();
        player.InitializePlayer(new List<CharacterClass> { new KnightClass() });
        for (int i = 0; i < deckSize; i++)
        {
            player.GetPlayerDeck().ModifyAddCard(new Card(Data(1, CardType.Skill), null));
        }
        // With a deck of 5, the opening hand of five empties the deck.
        return new CombatInstance(new MonsterData[0], player, 1, null, game.AddComponent<RunController>());
    }

    [Fact]
    public void CardCostAddsFirstThenMultipliesWithRoundingAtEachStepAndFloorsAtZero()
    {
        CombatInstance combat = BareCombat(5);

        Card heavy = new Card(Data(3, CardType.Attack), new HeavyPrefix());
        combat.GlobalCardModifiers.Add(new CostScale(0.5f));
        Assert.Equal(2, heavy.GetCostValue(combat)); // (3 + 1) * 0.5, not 3 * 0.5 + 1

        combat.GlobalNextAttackCardModifiers.Add(new CostScale(3));
        Assert.Equal(6, new Card(Data(3, CardType.Attack), null).GetCostValue(combat)); // 1.5 rounds to 2, then * 3
        Assert.Equal(2, new Card(Data(5, CardType.Skill), null).GetCostValue(combat)); // 2.5 rounds to even; next-attack list skipped

        combat.GlobalCardModifiers.Add(new AddOrRemoveTypeCostCardModifier(-5, CardType.Attack));
        // The -5 for attacks takes the sum below zero, and the cost is floored at 0, not negative.
        Assert.Equal(0, new Card(Data(1, CardType.Attack), new LightPrefix()).GetCostValue(combat));
    }

    [Fact]
    public void MonsterDamageAddsModifiersThenMultipliesAndDefenceSoaksFirst()
    {
        Monster monster = new Monster(new MonsterData(0, "Target", 30, new BeastMonsterType(), new[] { new MonsterAction(new MonsterEffect[0]) }));
        monster.AddStackableModifier(new Padding { Stack = 2 }, false);
        monster.NewStatus(new VulnerableMonsterModifier(2));

        monster.Defend(10);
        monster.TakeDamage(4); // (4 + 2) * 1.5 = 9, all taken by defence
        Assert.Equal(1, monster.GetCurrentDefense());
        Assert.Equal(30, monster.GetMonsterCurrentLife());

        monster.TakeDamage(3); // (3 + 2) * 1.5 = 7.5, rounds to 8; 1 soaked
        Assert.Equal(0, monster.GetCurrentDefense());
        Assert.Equal(23, monster.GetMonsterCurrentLife());
    }

    [Fact]
    public void DrawingFromAnEmptyDeckShufflesTheGraveyardBackIn()
    {
        CombatInstance combat = BareCombat(5);
        Assert.Equal(0, combat.GetDeckCount());
        combat.Graveyard.AddRange(combat.PlayerHand);
        combat.PlayerHand.Clear();
        // discarded holds the list object, not a copy: for both Contains and Empty to pass, the
        // draw must leave this list's cards in place and give Graveyard a new list.
        List<Card> discarded = combat.Graveyard;

        Card drawn = combat.DrawCard();

        Assert.Contains(drawn, discarded);
        Assert.Equal(new[] { drawn }, combat.PlayerHand);
        Assert.Empty(combat.Graveyard);
        // The 5 cards shuffled back minus the one drawn.
        Assert.Equal(4, combat.GetDeckCount());
    }
}
