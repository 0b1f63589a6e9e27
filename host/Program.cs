/*
 * Runs the game from a console. Main sets the data folder, builds the scene and starts a
 * background thread that queues each typed line, while the main thread runs a frame whenever no
 * line arrives within 16 ms. Each line is split into words and handed to Execute, which turns it
 * into a click, drag, key press or timed wait on Engine; a second of frames then runs and Print
 * writes the object tree. Print refills the numbered list that Find reads, so numbers in a command
 * refer to the latest printout.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part of starting the game: builds the scene, runs the frames and turns typed
/// commands into a player's clicks, drags and key presses, printing the screen after each.
/// </summary>
public static class Program
{
    /// <summary>
    /// Printed at start and after any command that Execute rejects.
    /// </summary>
    const string Help = "Commands: click N, drag N M, key K, wait S, look, quit";

    /// <summary>
    /// Clickable or draggable objects in print order; number n is index n - 1. It is rebuilt on
    /// every Print, so a number taken from an older printout may now name a different object.
    /// </summary>
    static readonly List<GameObject> numbered = new List<GameObject>();

    public static void Main(string[] args)
    {
        // The first argument, if given, is the data folder; otherwise a hidden folder under the
        // user's profile. It is set before any frame runs.
        Application.persistentDataPath = args.Length > 0 ? args[0] : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".card-battle");
        Directory.CreateDirectory(Application.persistentDataPath);
        SceneBuilder.Build();

        // The blocking Console.ReadLine runs on its own thread so the main thread can keep running
        // frames between commands. Being a background thread, it does not keep the process alive
        // after quit returns.
        BlockingCollection<string> commands = new BlockingCollection<string>();
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                commands.Add(line);
            }
            // At end of input the queue is closed; IsCompleted turns true once it is also empty,
            // which ends the main loop.
            commands.CompleteAdding();
        }) { IsBackground = true }.Start();

        Console.WriteLine(Help);
        // One frame lets the new components get Awake and Start before the first printout.
        RunFrames(1);
        Print();
        while (!commands.IsCompleted)
        {
            // Waits at most 16 ms for a command; on timeout one frame runs, so coroutines and
            // waits keep moving while the user types.
            if (!commands.TryTake(out string line, 16))
            {
                Engine.Frame();
                continue;
            }
            // Empty entries are dropped, so "click  3" still gives two words and a blank line
            // gives none and is skipped without echo.
            string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            if (words[0] == "quit")
            {
                return;
            }
            Console.WriteLine("> " + line.Trim());
            if (!Execute(words))
            {
                Console.WriteLine(Help);
                continue;
            }
            // This is a full second of frames, not one frame, so "wait 2" runs about three seconds
            // in all before the printout.
            RunFrames(1);
            Print();
        }
    }

    static bool Execute(string[] words)
    {
        switch (words[0])
        {
            // A wrong word count or a number outside the last printout fails the guard and falls
            // through to return false.
            case "click" when words.Length == 2 && Find(words[1], out GameObject target):
                Engine.Click(target);
                return true;
            case "drag" when words.Length == 3 && Find(words[1], out GameObject dragged) && Find(words[2], out GameObject drop):
                Engine.Drag(dragged, drop);
                return true;
            case "key" when words.Length == 2:
                Engine.PressKey(words[1]);
                return true;
            // Zero or a negative time runs no frames, since the loop's condition already fails.
            case "wait" when words.Length == 2 && double.TryParse(words[1], out double seconds):
                RunFrames(seconds);
                return true;
            case "look":
                return true;
        }
        return false;
    }

    static bool Find(string word, out GameObject target)
    {
        // With five numbered objects, "3" gives numbered[2]; "0", "6" or "x" give null.
        target = int.TryParse(word, out int n) && n >= 1 && n <= numbered.Count ? numbered[n - 1] : null;
        return target != null;
    }

    /// <summary>
    /// Runs frames about 60 times a second for the given time.
    /// </summary>
    static void RunFrames(double seconds)
    {
        // Timed by the clock, not by a frame count. Each pass sleeps 16 ms plus the frame's own
        // work, so "wait 0.5" gives at most about 31 frames.
        Stopwatch watch = Stopwatch.StartNew();
        while (watch.Elapsed.TotalSeconds < seconds)
        {
            Engine.Frame();
            Thread.Sleep(16);
        }
    }

    static void Print()
    {
        // Numbering restarts at 1 on each printout and follows the depth-first order below.
        numbered.Clear();
        Console.WriteLine("----------------------------------------");
        foreach (GameObject root in Engine.Roots)
        {
            Print(root, 0);
        }
    }

    /// <summary>
    /// One line per active object, indented under its parent: its number when it takes a click or
    /// a drag, its name, text and position, an outline's colour while shown, a disabled button.
    /// </summary>
    static void Print(GameObject shown, int depth)
    {
        // An inactive object is skipped with all its children, so a hidden panel's buttons get no
        // number and cannot be clicked.
        if (shown == null || !shown.activeSelf)
        {
            return;
        }
        string line = new string(' ', depth * 2);
        if (shown.GetComponent<IPointerClickHandler>() != null || shown.GetComponent<IDragHandler>() != null)
        {
            numbered.Add(shown);
            line += "[" + numbered.Count + "] ";
        }
        line += shown.name;
        Text text = shown.GetComponent<Text>();
        if (text != null)
        {
            // Newlines become spaces so each object stays on one line.
            line += ": " + text.text.Replace("\n", " ");
        }
        line += "  @" + Mathf.RoundToInt(shown.transform.position.x) + "," + Mathf.RoundToInt(shown.transform.position.y);
        Outline outline = shown.GetComponent<Outline>();
        if (outline != null && outline.enabled)
        {
            line += "  outline " + ColorName(outline.effectColor);
        }
        Button button = shown.GetComponent<Button>();
        // Only the component's enabled flag is checked here.
        if (button != null && !button.enabled)
        {
            line += "  (disabled)";
        }
        Console.WriteLine(line);
        foreach (Transform child in shown.transform)
        {
            Print(child.gameObject, depth + 1);
        }
    }

    static string ColorName(Color color)
    {
        // Equals compares all four channels, alpha included; any colour that matches no name
        // prints as its red, green and blue, so (1, 0, 0, 1) prints "(1, 0, 0)".
        foreach ((Color known, string name) in new[] { (Color.black, "black"), (Color.blue, "blue"), (Color.gray, "gray"), (Color.yellow, "yellow"), (Color.white, "white") })
        {
            if (known.Equals(color))
            {
                return name;
            }
        }
        return "(" + color.r + ", " + color.g + ", " + color.b + ")";
    }
}
