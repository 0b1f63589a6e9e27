/*
 * Drives a Session through a run and checks two kinds of behaviour. The first three tests make one
 * choice on a panel, let the game move on, then reopen the same panel and press its confirm button
 * with nothing newly chosen; the panel must stay open and change nothing. The last test checks
 * that a drag across the reward strip moves every card by the drag distance. WinAndSkip is the
 * shared path from a first combat back to scene selection.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Screens that act only on a choice made since they opened, and strips of cards that scroll.
/// </summary>
public class ChoiceTests
{
    readonly Session game = new Session();

    /// <summary>
    /// Leaves the run on the scene selection screen of round 2, after a scene was already started
    /// from it in round 1, so that panel has had a choice before.
    /// </summary>
    void WinAndSkip()
    {
        game.StartFirstScene();
        game.WinCombat();
        game.Click("RewardPanel/Skip");
        // The selection panel returns after the reward closes, so the test polls for it instead of
        // asserting at once.
        game.Until(() => game.Shown("SceneSelectionPanel"));
    }

    [Fact]
    public void StartSceneWithoutAChoiceInALaterRoundStartsNothing()
    {
        game.StartRun("Knight", "Cleric", "Maniac");
        WinAndSkip();

        game.Click("SceneSelectionPanel/Start scene");

        Assert.True(game.Shown("SceneSelectionPanel"));
        Assert.False(game.Shown("CombatPanel"));
    }

    [Fact]
    public void RemoveWithoutAChoiceInALaterRemovalRemovesNothing()
    {
        game.StartRun("Knight", "Cleric", "Maniac");
        WinAndSkip();
        // deck is the player's live card list, so later removals show in it without fetching it
        // again.
        var deck = game.Get<PlayerController>().GetPlayerDeck().GetRealCards();
        Card first = deck[0];
        new RemovalEvent().InitiateEvent(game.Get<RunController>());
        game.Click(game.Children("RemovalPanel/Cards")[0]);
        game.Click("RemovalPanel/Remove");
        Assert.DoesNotContain(first, deck);
        // Waiting for round 3 makes sure the first removal has finished before the panel is opened
        // a second time.
        game.Until(() => game.Text("Round") == "Round 3");

        new RemovalEvent().InitiateEvent(game.Get<RunController>());
        game.Click("RemovalPanel/Remove");

        Assert.True(game.Shown("RemovalPanel"));
        // 8 is the 9 starting cards minus the one removed earlier, so the second Remove took
        // nothing.
        Assert.Equal(8, deck.Count);
    }

    [Fact]
    public void ConfirmWithoutAChoiceInALaterPickWindowHandsBackNothing()
    {
        game.StartRun("Explorer", "Time Mage", "Knight");
        game.StartFirstScene();
        game.Until(() => game.Shown("PickCardModal"));
        Card timeless = game.Combat.PlayerHand[0];
        game.Click(game.Children("PickCardModal/Cards")[0]);
        game.Click("PickCardModal/Confirm");
        // Both conditions must hold before the next play, so the modal's next opening is a new
        // selection and not the tail of the first one.
        game.Until(() => timeless.GetAfterTurnBehavior() is KeepInHandAfterTurnBehavior && game.Combat.ModalSelection == null);
        Card roll = game.GiveCard(3); // Roll: discard a card, defend 5, draw 2
        // Dragging Roll onto a monster plays it, and its discard opens the pick modal again.
        Engine.Drag(game.HandView(roll), game.MonsterView(0));
        game.Until(() => game.Shown("PickCardModal"));

        game.Click("PickCardModal/Confirm");
        Assert.True(game.Shown("PickCardModal"));

        // The test takes the modal's first view to be the first hand card other than Roll.
        Card discarded = game.Combat.PlayerHand.First(c => c != roll);
        game.Click(game.Children("PickCardModal/Cards")[0]);
        game.Click("PickCardModal/Confirm");
        game.Until(() => !game.Combat.PlayerHand.Contains(roll));
        Assert.Contains(discarded, game.Combat.Graveyard);
    }

    [Fact]
    public void DraggingAcrossTheRewardStripScrollsItsCards()
    {
        game.StartRun("Knight", "Cleric", "Maniac");
        game.StartFirstScene();
        game.WinCombat();
        var cards = game.Children("RewardPanel/Cards");
        float[] before = cards.Select(c => c.transform.position.x).ToArray();

        Engine.Drag(cards[0], cards[2]);

        // Each x should move by the gap between card 0 and card 2; with x values 0, 100 and 200,
        // the drag should give 200, 300 and 400.
        Assert.Equal(before.Select(x => x + before[2] - before[0]), cards.Select(c => c.transform.position.x));
    }
}
