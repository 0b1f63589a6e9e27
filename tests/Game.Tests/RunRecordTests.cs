/*
 * Checks the record of a lost run from end to end. A local HttpListener acts as the run server and
 * keeps the posted body, EndTurnsUntilDeath ends the combat by death, and the saved GameData.json
 * is read back and compared with the post and with the best-run line on class selection. The
 * second test writes a save by hand and starts a new Session on the same data folder, so the
 * unlock levels granted by the best run's classes can be checked in card draws.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

/// <summary>
/// Death saves the run, posts it to the run server and feeds the best runs back into the game.
/// </summary>
public class RunRecordTests
{
    readonly Session game = new Session();
    string posted;

    /// <summary>
    /// A run-server listener on a free port, where the scene's address setting points; keeps the
    /// body of the first post.
    /// </summary>
    void ListenForRun()
    {
        HttpListener listener = null;
        // Tries ports from 3100 upward; a port that cannot be opened throws HttpListenerException,
        // which resets listener so the loop moves to the next port.
        for (int port = 3100; listener == null; port++)
        {
            try
            {
                listener = new HttpListener();
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                // The address is set only after Start succeeded, so it always names the port that
                // is listening.
                game.Get<SaveController>().RunServerAddress = "http://127.0.0.1:" + port + "/new-run";
            }
            catch (HttpListenerException)
            {
                listener = null;
            }
        }
        // Serves a single request and then stops; posted is set last, so a test waiting on it sees
        // the whole body.
        Task.Run(async () =>
        {
            HttpListenerContext context = await listener.GetContextAsync();
            string body = await new StreamReader(context.Request.InputStream).ReadToEndAsync();
            context.Response.Close();
            listener.Stop();
            posted = body;
        });
    }

    /// <summary>
    /// Ends turns until the monsters kill the player, who is left 1 life first: a long fight
    /// against looters would otherwise discard the whole deck.
    /// </summary>
    void EndTurnsUntilDeath()
    {
        PlayerController player = game.Get<PlayerController>();
        // With 30 life the player loses 29, so the next hit ends the run.
        player.LoseLife(player.GetPlayerLife() - 1);
        game.Until(() =>
        {
            // Death leads to class selection, so End turn is clicked only while that panel is not
            // shown.
            if (!game.Shown("ClassSelectPanel"))
            {
                game.Click("CombatPanel/End turn");
            }
            return game.Shown("ClassSelectPanel");
        });
    }

    SaveData SavedRuns() => JsonUtility.FromJson<SaveData>(File.ReadAllText(Path.Combine(game.DataPath, "GameData.json")));

    [Fact]
    public void DeathSavesAndPostsTheRunAndTheNextClassSelectionShowsTheBestRun()
    {
        ListenForRun();
        game.StartRun("Assassin", "Cleric", "Maniac");
        game.StartFirstScene();
        game.WinCombat();
        game.Click(game.Children("RewardPanel/Cards")[0]);
        game.Click("RewardPanel/Take");
        game.Until(() => game.Shown("SceneSelectionPanel"));
        game.StartFirstScene();

        EndTurnsUntilDeath();

        RunData run = SavedRuns().Runs.Single();
        Assert.Equal(new[] { "Assassin", "Cleric", "Maniac" }, run.Classes);
        // 2 rounds, because the run died in the scene of round 2.
        Assert.Equal(2, run.Rounds);
        // One reward pick, with exactly one of its options marked as taken.
        Assert.Single(run.Picks.Single().PickOptions, option => option.Picked);
        // The 9 starting cards plus the reward card taken.
        Assert.Equal(10, run.RunDeck.DeckCards.Length);
        // Two scene picks, one for each round started.
        Assert.Equal(2, run.EventPicks.Length);
        Assert.All(run.EventPicks, pick => Assert.Single(pick.Events, scene => scene.Picked));
        Assert.Equal("1.0", run.GameVersion);
        game.Until(() => posted != null);
        // The post must be exactly the JSON of the saved run.
        Assert.Equal(JsonUtility.ToJson(run), posted);
        Assert.Equal("Your best run was: 2, using Assassin, Cleric, Maniac, ", game.Text("ClassSelectPanel/Best"));

        // Class selection starts empty again, so Accept without new clicks stays on the panel.
        game.Click("ClassSelectPanel/Accept"); // the classes are chosen afresh
        Assert.True(game.Shown("ClassSelectPanel"));
        game.StartRun("Explorer", "Arcanist", "Weatherman");
        MonsterAction intent = game.Combat.monsters[0].GetFirst();
        game.PressKey("e"); // the lost combat is over: its monsters no longer act
        // The intent is unchanged, so the key press did not make the old combat's monsters act.
        Assert.Same(intent, game.Combat.monsters[0].GetFirst());
        // The new run starts at 30 life.
        Assert.Equal(30, game.Get<PlayerController>().GetPlayerLife());
        game.StartFirstScene();
        EndTurnsUntilDeath();

        // Runs are kept in the order they ended.
        Assert.Equal(new[] { 2, 1 }, SavedRuns().Runs.Select(r => r.Rounds));
        // The best run stays at 2 rounds, not the later 1.
        Assert.Equal("Your best run was: 2, using Assassin, Cleric, Maniac, ", game.Text("ClassSelectPanel/Best"));
    }

    [Fact]
    public void CardDrawsOfferOnlyCardsThatTheBestRunWithTheirClassUnlocked()
    {
        SaveData save = new SaveData { Runs = new[] { new RunData(new[] { "Explorer", "Assassin", "Cleric" }, 20, new PickData[0], new DeckData(new CardSaveData[0]), new EventPickData[0], "1.0") } };
        File.WriteAllText(Path.Combine(game.DataPath, "GameData.json"), JsonUtility.ToJson(save));
        // The new Session reads the hand-written save at startup.
        Session restarted = new Session(game.DataPath);
        CardDataController cards = restarted.Get<CardDataController>();
        // Explorer was in the saved best run and Weatherman was not.
        List<CharacterClass> classes = new List<CharacterClass> { new ExplorerClass(), new WeathermanClass() };

        List<CardData> draws = Enumerable.Range(0, 1000).Select(i => cards.GetRandomByClasses(classes)).ToList();
        draws.AddRange(Enumerable.Range(0, 200).SelectMany(i => cards.GetBasicCards(new WeathermanClass())));

        // The best run reached 20 rounds, so a card of unlock level 20 can be drawn.
        Assert.Contains(draws, card => card.GetName() == "Search for relic" && card.GetUnlockLevel() == 20);
        // Weatherman was in no saved run, so only its level-0 cards may appear.
        Assert.All(draws.Where(card => card.GetCardClass().Name == "Weatherman"), card => Assert.Equal(0, card.GetUnlockLevel()));
    }
}
