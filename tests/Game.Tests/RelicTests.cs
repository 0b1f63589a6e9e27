/*
 * Plays a combat with the Time Mage class and checks its relic's modal: it lists the six cards in
 * hand, turns the picked card into one kept in hand with a TIMELESS text, and that card is still
 * in hand after the turn ends. The pick is a card that is not already kept, so the change can be
 * seen.
 */
using System.Linq;
using Xunit;

/// <summary>
/// The relics that act at the start of a combat.
/// </summary>
public class RelicTests
{
    readonly Session game = new Session();

    [Fact]
    public void TheTimeMageRelicLetsThePlayerKeepAChosenCardInHand()
    {
        game.StartRun("Explorer", "Time Mage", "Knight");
        game.StartFirstScene();
        game.Until(() => game.Shown("PickCardModal"));

        Assert.Equal(6, game.Combat.PlayerHand.Count);
        Assert.Equal(game.Combat.PlayerHand.Select(c => c.GetName().ToUpper()), game.Children("PickCardModal/Cards").Select(v => Session.Text(v, "Name")));
        int pick = game.Combat.PlayerHand.FindIndex(c => c.GetAfterTurnBehavior() is DefaultAfterTurnBehavior);
        Card chosen = game.Combat.PlayerHand[pick];
        game.Click(game.Children("PickCardModal/Cards")[pick]);
        game.Click("PickCardModal/Confirm");
        game.Until(() => chosen.GetAfterTurnBehavior() is KeepInHandAfterTurnBehavior);
        game.Until(() => Session.Text(game.HandView(chosen), "Effect").StartsWith("TIMELESS"));

        game.Click("CombatPanel/End turn");

        Assert.Contains(chosen, game.Combat.PlayerHand);
    }
}
