/*
 * Each test gets a fresh Session and plays one step of a run as a player would, by clicks, drags
 * and key presses on GameObjects found by path. It then checks both the visible panels and texts
 * and the controller state behind them. StartRun and StartFirstScene bring a run into combat, and
 * WinCombat brings it to the reward panel. The first test also reads the data files written to the
 * session's DataPath.
 */
using System.IO;
using System.Linq;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each job of a run, played through the host's scene as a player would.
/// </summary>
public class PlayTests
{
    readonly Session game = new Session();

    [Fact]
    public void StartWritesTheDataFilesAndShowsOnlyTheMainMenu()
    {
        // All four data files must exist right after startup, before any click.
        foreach (string file in new[] { "cards_data.txt", "prefix_data.txt", "monster_data.txt", "scene_data.txt" })
        {
            Assert.True(File.Exists(Path.Combine(game.DataPath, file)), file);
        }
        string[] lines = File.ReadAllLines(Path.Combine(game.DataPath, "cards_data.txt"));
        for (int i = 0; i < lines.Length; i++)
        {
            // Each "ID: n" line must be followed by a "Name: ..." line that matches the name the
            // card controller gives for id n.
            if (lines[i].StartsWith("ID: "))
            {
                Assert.Equal(lines[i + 1], "Name: " + game.Get<CardDataController>().GetCardById(int.Parse(lines[i].Substring(4))).GetName());
            }
        }
        Assert.Equal("VERSION: 1.0", game.Text("Version"));
        // Only these three top-level objects are active at start, in this order.
        Assert.Equal(new[] { "Version", "Round", "Start" }, Session.Children(game.Game).Where(o => o.activeSelf).Select(o => o.name));
    }

    [Fact]
    public void ANewRunOffersTheEightClassesWithNoBestRunYet()
    {
        game.Click("Start");

        Assert.True(game.Shown("ClassSelectPanel"));
        Assert.False(game.Shown("Start"));
        Assert.Equal(8, game.Children("ClassSelectPanel/Classes").Count);
        // An empty best-run text means no run has been saved yet.
        Assert.Equal("", game.Text("ClassSelectPanel/Best"));
    }

    [Fact]
    public void AcceptStartsRoundOneOnlyWithThreeClassesChosen()
    {
        game.Click("Start");
        var views = game.Children("ClassSelectPanel/Classes");
        game.Click(views[0]);
        game.Click(views[1]);
        game.Click("ClassSelectPanel/Accept");
        // Two classes are not enough, so Accept leaves the panel open.
        Assert.True(game.Shown("ClassSelectPanel"));

        game.Click(views[2]);
        // A second click on a chosen class deselects it and turns its outline off.
        game.Click(views[2]);
        Assert.False(views[2].GetComponent<Outline>().enabled);
        game.Click(views[3]);
        // Views 0, 1 and 3 are chosen at this point, so view 4 would be a fourth class.
        game.Click(views[4]); // a fourth class is not stored
        Assert.False(views[4].GetComponent<Outline>().enabled);
        game.Click("ClassSelectPanel/Accept");

        Assert.False(game.Shown("ClassSelectPanel"));
        Assert.Equal("Round 1", game.Text("Round"));
        // The chosen classes come back in the order of their views: 0, 1 and 3.
        Assert.Equal(new[] { "Explorer", "Assassin", "Arcanist" }, game.Get<PlayerController>().GetPlayerClasses().Select(c => c.Name));
        // A new run starts with 9 cards.
        Assert.Equal(9, game.Get<PlayerController>().GetPlayerDeck().GetRealCards().Count);
        Assert.InRange(game.Children("SceneSelectionPanel/Scenes").Count, 2, 3);
    }

    [Fact]
    public void AStartedSceneOpensItsCombatWithAHandOfFive()
    {
        game.StartRun("Knight", "Cleric", "Maniac");
        game.StartFirstScene();

        Assert.False(game.Shown("SceneSelectionPanel"));
        Assert.True(game.Shown("CombatPanel"));
        // Monster views must appear in the combat's monster order, one for each monster.
        Assert.Equal(game.Combat.monsters.Select(m => m.GetMonsterName()), game.Children("CombatPanel/Monsters").Select(v => Session.Text(v, "Name")));
        Assert.Equal(5, game.Children("CombatPanel/Hand").Count);
        Assert.Equal("AC: 3", game.Text("CombatPanel/AC"));
    }

    [Fact]
    public void AnAttackDraggedOntoAMonsterLowersItsLifeAndTheAC()
    {
        game.StartRun("Knight", "Cleric", "Maniac");
        game.StartFirstScene();
        Monster target = game.Combat.monsters[0];
        Card attack = game.Attack(1);
        // Life and defence are summed so that damage soaked by defence still counts as a drop.
        int life = target.GetMonsterCurrentLife() + target.GetCurrentDefense(), ac = game.AC;

        game.Play(attack);

        Assert.True(target.GetMonsterCurrentLife() + target.GetCurrentDefense() < life);
        // AC falls by the card's cost in this combat, which can differ from the printed cost.
        Assert.Equal(ac - attack.GetCostValue(game.Combat), game.AC);
        Assert.Contains(attack, game.Combat.Graveyard);
    }

    [Fact]
    public void EndTurnAndTheEKeyEachLetTheMonstersActAndRefillTheAC()
    {
        game.StartRun("Knight", "Cleric", "Maniac");
        game.Get<RunController>().CombatEvent(new[] { game.Get<MonsterDataController>().GetMonsterById(3) });
        Monster orc = game.Combat.monsters[0];

        // The same checks run once with the button and once with the E key; each ends a turn.
        foreach (System.Action endTurn in new System.Action[] { () => game.Click("CombatPanel/End turn"), () => game.PressKey("e") })
        {
            game.Play(game.Attack(1));
            MonsterAction intent = orc.GetFirst();
            endTurn();
            // A new first action shows that the monster acted and picked its next intent.
            Assert.NotSame(intent, orc.GetFirst());
            // AC refills to 3 both in the state and in the panel text.
            Assert.Equal(3, game.AC);
            Assert.Equal("AC: 3", game.Text("CombatPanel/AC"));
        }
    }

    [Fact]
    public void AWonCombatOpensTheReward()
    {
        game.StartRun("Knight", "Cleric", "Maniac");
        game.StartFirstScene();

        game.WinCombat();

        Assert.False(game.Shown("CombatPanel"));
        Assert.Equal(3, game.Children("RewardPanel/Cards").Count);
        // Take stays disabled until a reward card is chosen.
        Assert.False(game.Find("RewardPanel/Take").GetComponent<Button>().enabled);
    }

    [Fact]
    public void TakeAddsTheClickedCardAndSkipAddsNoneAndBothLeadToTheNextOffer()
    {
        game.StartRun("Knight", "Cleric", "Maniac");
        var deck = game.Get<PlayerController>().GetPlayerDeck().GetRealCards();

        // Round 1 takes a card and round 2 skips, so both paths go through the same checks.
        for (int round = 1; round <= 2; round++)
        {
            game.StartFirstScene();
            game.WinCombat();
            int before = deck.Count;
            if (round == 1)
            {
                // Take with no card chosen leaves the panel open.
                game.Click("RewardPanel/Take"); // nothing chosen yet
                Assert.True(game.Shown("RewardPanel"));
                game.Click(game.Children("RewardPanel/Cards")[1]);
                game.Click("RewardPanel/Take");
                // The taken card is appended at the end of the deck.
                Assert.Equal(game.Get<RewardController>().RewardCards[1], deck.Last());
                Assert.Equal(before + 1, deck.Count);
            }
            else
            {
                game.Click("RewardPanel/Skip");
                Assert.Equal(before, deck.Count);
            }
            Assert.False(game.Shown("RewardPanel"));
            game.Until(() => game.Shown("SceneSelectionPanel"));
            // Either path moves the run on by one round.
            Assert.Equal("Round " + (round + 1), game.Text("Round"));
        }
    }

    [Fact]
    public void TheDeckAndRelicViewsListTheDeckAndTheThreeRelics()
    {
        game.StartRun("Knight", "Cleric", "Maniac");

        game.Click("SceneSelectionPanel/Deck");
        Assert.True(game.Shown("DeckPanel"));
        // The deck view shows each card name in upper case, in deck order.
        Assert.Equal(game.Get<PlayerController>().GetPlayerDeck().GetRealCards().Select(c => c.GetName().ToUpper()), game.Children("DeckPanel/Cards").Select(v => Session.Text(v, "Name")));
        game.Click("DeckPanel/Close");
        Assert.False(game.Shown("DeckPanel"));

        game.Click("SceneSelectionPanel/Relics");
        // The relic view lists exactly these three names, in this order.
        Assert.Equal(new[] { "Barbed Armor", "Divine Necklace", "Fingerless Gloves of the infinite rage" }, game.Children("RelicPanel/Relics").Select(v => Session.Text(v, "Name")));
    }
}
