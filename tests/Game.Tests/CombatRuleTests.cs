/*
 * Plays combats through a Session, often against monsters built with one scripted action, and
 * checks each card or monster effect by what it leaves behind: life, hand size, cost values or the
 * status text of a monster view. The monsters built here have 50 life, so damage is read as a
 * difference from 50.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

/// <summary>
/// Cards and monsters do what their texts say, in a played combat.
/// </summary>
public class CombatRuleTests
{
    readonly Session game = new Session();

    static MonsterData Monster(string name, params MonsterEffect[] action)
    {
        // Apart from the name, every monster built here is the same: id 99, 50 life, a demon type
        // and one action made of the given effects.
        return new MonsterData(99, name, 50, new DemonMonsterType(), new[] { new MonsterAction(action) });
    }

    [Fact]
    public void TheTicTacBombCountsDownFromThreeAndExplodesOnThePlayer()
    {
        game.StartRun("Assassin", "Arcanist", "Maniac");
        game.Get<RunController>().CombatEvent(new[] { game.Get<MonsterDataController>().GetMonsterById(22) });

        // Each of the first three ends of turn lowers the bomb's count, checked on the monster
        // view's status text.
        foreach (string countdown in new[] { "Tic Tac (3); ", "Tic Tac (2); ", "Tic Tac (1); " })
        {
            game.Click("CombatPanel/End turn");
            Assert.Equal(countdown, Session.Text(game.MonsterView(0), "Status"));
        }
        // The fourth end of turn sets the bomb off: the player is left on 5 life and the reward
        // panel opens, so the combat counts as won.
        game.Click("CombatPanel/End turn");

        Assert.Equal(5, game.Get<PlayerController>().GetPlayerLife());
        Assert.True(game.Shown("RewardPanel"));
    }

    [Fact]
    public void MonsterCostChangesLastFromThePlayersNextTurnForTheWholeCombat()
    {
        game.StartRun("Knight", "Cleric", "Maniac");
        game.Get<RunController>().CombatEvent(new[] {
            Monster("Skill Hexer", new MonsterChangeCardTypeCostEffect(CardType.Skill, 1)),
            Monster("Attack Helper", new MonsterChangeCardTypeCostEffect(CardType.Attack, -1)) });
        int turns = 0;
        // The expected change grows by one for each turn ended. After 2 turns, a skill printed at
        // 1 should cost 3 and an attack printed at 1 should cost max(0, 1 - 2) = 0.
        void CheckCosts()
        {
            // Hand, deck and graveyard are all checked, so a change that reached only the cards in
            // hand would fail.
            foreach (Card card in game.Combat.PlayerHand.Concat(game.Combat.PlayerDeck.GetCards()).Concat(game.Combat.Graveyard))
            {
                int change = card.GetCardType() == CardType.Skill ? turns : card.GetCardType() == CardType.Attack ? -turns : 0;
                Assert.Equal(System.Math.Max(0, card.GetCostValue() + change), card.GetCostValue(game.Combat));
            }
        }

        // Before any turn ends, every cost should equal its printed value.
        CheckCosts();
        do
        {
            game.Click("CombatPanel/End turn");
            turns++;
            CheckCosts();
        }
        while (game.Affordable() == null);
        // Turns are ended until some card is affordable; playing it moves a card to the graveyard,
        // and the costs are checked once more.
        game.Play(game.Affordable());
        CheckCosts();
    }

    [Fact]
    public void AMonsterDiscardSendsACardOfTheNewHandToTheGraveyard()
    {
        game.StartRun("Knight", "Cleric", "Maniac");
        game.Get<RunController>().CombatEvent(new[] { Monster("Looter", new MonsterDiscardRandomEffect()) });
        int cards = game.Get<PlayerController>().GetPlayerDeck().GetRealCards().Count;

        game.Click("CombatPanel/End turn");

        // A fresh hand of five minus the one card the Looter discarded.
        Assert.Equal(4, game.Combat.PlayerHand.Count);
        // The total stays equal to the deck size, so the discarded card went to the graveyard and
        // did not leave the combat.
        Assert.Equal(cards, game.Combat.PlayerHand.Count + game.Combat.PlayerDeck.GetCards().Count + game.Combat.Graveyard.Count);
    }

    [Fact]
    public void ChainLightningAppliesTheBadWeatherDamage()
    {
        game.StartRun("Knight", "Cleric", "Maniac");
        game.Get<RunController>().CombatEvent(new[] { Monster("Dummy", new MonsterDefendEffect(1)) });
        Monster dummy = game.Combat.monsters[0];

        game.Play(game.GiveCard(36)); // Bad Weather: splash attack 2 every turn
        game.Play(game.GiveCard(45)); // Chain Lightning: attack 12, then the turn effects

        // 50 life minus 12 from Chain Lightning minus 2 from Bad Weather's turn effect. No turn
        // has ended yet, so the Dummy's defend of 1 has not soaked anything.
        Assert.Equal(50 - 12 - 2, dummy.GetMonsterCurrentLife());
    }

    [Fact]
    public void APrefixEffectResolvesOnceAsTheCardTextShows()
    {
        game.StartRun("Knight", "Cleric", "Maniac");
        game.StartFirstScene();
        Card defend = game.GiveCard(1, new InsightfulPrefix());
        // The card text must show the prefix's draw exactly once.
        Assert.Equal(1, defend.GetText().Split("Draw a card").Length - 1);
        int handSize = game.Combat.PlayerHand.Count;

        game.Play(defend);

        // Playing the card takes it from the hand (-1) and draws once (+1); a prefix resolving
        // twice would leave one card more.
        Assert.Equal(handSize - 1 + 1, game.Combat.PlayerHand.Count);
    }
}
