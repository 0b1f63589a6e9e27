using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's scene in a fresh data folder, played through the stand-in's clicks, drags and keys.
/// </summary>
public sealed class Session
{
    public readonly string DataPath;
    public readonly GameObject Game;

    public Session(string dataPath = null)
    {
        Engine.Reset();
        DataPath = dataPath ?? Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(DataPath);
        Application.persistentDataPath = DataPath;
        Game = SceneBuilder.Build();
        Engine.Frame();
    }

    public T Get<T>() => Game.GetComponent<T>();

    public CombatInstance Combat => Get<CombatController>().CurrentCombat;

    public int AC => Get<PlayerController>().GetCurrentActionPoints();

    public GameObject Find(string path)
    {
        GameObject found = Game;
        foreach (string name in path.Split('/'))
        {
            found = Children(found).First(child => child.name == name);
        }
        return found;
    }

    public static List<GameObject> Children(GameObject parent)
    {
        List<GameObject> children = new List<GameObject>();
        foreach (Transform child in parent.transform)
        {
            if (child.gameObject != null)
            {
                children.Add(child.gameObject);
            }
        }
        return children;
    }

    public List<GameObject> Children(string path) => Children(Find(path));

    public static string Text(GameObject view, string child) => Children(view).First(c => c.name == child).GetComponent<Text>().text;

    public string Text(string path) => Find(path).GetComponent<Text>().text;

    public bool Shown(string path) => Find(path).activeSelf;

    public void Click(string path) => Click(Find(path));

    public void Click(GameObject target)
    {
        Engine.Click(target);
        Engine.Frame();
    }

    public void PressKey(string key)
    {
        Engine.PressKey(key);
        Engine.Frame();
    }

    /// <summary>
    /// Runs frames until the condition holds; fails after ten seconds.
    /// </summary>
    public void Until(Func<bool> condition)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!condition())
        {
            if (watch.Elapsed.TotalSeconds > 10)
            {
                throw new TimeoutException("The game never got there.");
            }
            Engine.Frame();
            Thread.Sleep(2);
        }
    }

    public void StartRun(params string[] classes)
    {
        Click("Start");
        foreach (string name in classes)
        {
            Click(Children("ClassSelectPanel/Classes").First(view => Text(view, "Name") == name));
        }
        Click("ClassSelectPanel/Accept");
    }

    public void StartFirstScene()
    {
        Click(Children("SceneSelectionPanel/Scenes")[0]);
        Click("SceneSelectionPanel/Start scene");
    }

    public GameObject HandView(Card card) => Children("CombatPanel/Hand")[Combat.PlayerHand.IndexOf(card)];

    public GameObject MonsterView(int index) => Children("CombatPanel/Monsters")[index];

    /// <summary>
    /// Drags the card onto the first monster and waits until it has left the hand.
    /// </summary>
    public void Play(Card card)
    {
        Engine.Drag(HandView(card), MonsterView(0));
        Until(() => !Combat.PlayerHand.Contains(card) || Shown("RewardPanel"));
    }

    /// <summary>
    /// Puts a new card of that id into the hand and shows it.
    /// </summary>
    public Card GiveCard(int id, CardPrefixModifier prefix = null)
    {
        Card card = new Card(Get<CardDataController>().GetCardById(id), prefix);
        Combat.PlayerHand.Add(card);
        Get<CombatController>().RefreshCombatState();
        return card;
    }

    /// <summary>
    /// An attack in hand that the action points pay for, or null.
    /// </summary>
    public Card Affordable(int minimumCost = 0)
    {
        return Combat.PlayerHand.FirstOrDefault(c => c.GetCardType() == CardType.Attack && c.GetCostValue(Combat) >= minimumCost && c.GetCostValue(Combat) <= AC);
    }

    /// <summary>
    /// Ends turns until the hand holds an affordable attack, and returns it.
    /// </summary>
    public Card Attack(int minimumCost = 0)
    {
        while (Affordable(minimumCost) == null)
        {
            Click("CombatPanel/End turn");
        }
        return Affordable(minimumCost);
    }

    /// <summary>
    /// Leaves every monster 1 life and attacks until the reward opens.
    /// </summary>
    public void WinCombat()
    {
        foreach (Monster monster in Combat.monsters)
        {
            monster.TakeDamage(monster.GetMonsterCurrentLife() - 1);
        }
        while (!Shown("RewardPanel"))
        {
            if (Affordable() == null)
            {
                Click("CombatPanel/End turn");
            }
            else
            {
                Play(Affordable());
            }
        }
    }
}
