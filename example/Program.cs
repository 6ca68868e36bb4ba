// The start: does the host's part that Unity plays for GameManager. It loads one level as the
// level-select screen would, builds that level's scene in code, runs it in frames on the engine
// stand-in and takes typed commands, the scene's buttons and triggers, one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// The scene that holds GameManager; MadLevel.arguments picks L1 to L10 in it.
    /// </summary>
    public const string Scene = "Level";
    const float Step = 0.1f;

    /// <summary>
    /// Usage: Example L1..L10 [--android] [--car N], then commands on standard input. --car sets
    /// the car as the car-select screen would.
    /// </summary>
    public static void Main(string[] args)
    {
        int car = Array.IndexOf(args, "--car");
        gameplay.count = car < 0 ? 0 : int.Parse(args[car + 1]);
        Load(args.FirstOrDefault(a => a.StartsWith("L")) ?? "L1", args.Contains("--android"));
        Print();
        string line;
        while (Application.loadedLevelName == Scene && (line = Console.ReadLine()) != null)
        {
            Command(line);
            if (Application.loadedLevelName == Scene)
            {
                Print();
            }
        }
    }

    /// <summary>
    /// Loads the level as the level-select screen would, then runs its first frame, where Start runs.
    /// </summary>
    public static GameManager Load(string level, bool android)
    {
        Application.platform = android ? RuntimePlatform.Android
            : OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer
            : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
        Application.isEditor = false;
        MadLevelManager.MadLevel.arguments = level;
        MadLevelManager.MadLevel.currentLevelName = "Level " + level.Substring(1);
        Engine.Run(Scene, Build);
        Wait(Step);
        return Game;
    }

    /// <summary>
    /// The loaded scene's GameManager, or null once another scene is loaded.
    /// </summary>
    public static GameManager Game
    {
        get { return UnityEngine.Object.FindObjectOfType(typeof(GameManager)) as GameManager; }
    }

    /// <summary>
    /// Builds the level's scene as its scene file holds it, with the inspector's fields filled.
    /// </summary>
    public static void Build()
    {
        GameObject host = new GameObject("GameManager");
        host.AddComponent<AudioSource>();
        GameManager game = host.AddComponent<GameManager>();
        game.dummy = Row("dummy", 10, 0);
        game.endchar = Row("endchar", 8, 100);
        game.campos = Row("campos", 16, 200);
        game.Dpostion = Row("Dpostion", 8, 300);
        game.spawnedObject = Row("spawnedObject", 8, 400);
        game.players = Row("car", 2, 500);
        game.CAMS = new GameObject("CAMS");
        game.cam = new GameObject("cam");
        game.cam.AddComponent<VehicleCamera>();
        game.arrow = new GameObject("arrow");
        game.sucess = new GameObject("sucess");
        game.failer = new GameObject("failer");
        game.paused = new GameObject("paused");
        game.popup = new GameObject("popup");
        game.startpopup = new GameObject("startpopup");
        game.TimeLeft = new GameObject("TimeLeft").AddComponent<Text>();
        game.suces = new AudioClip { name = "suces" };
        game.Fal = new AudioClip { name = "Fal" };
        game.but = new AudioClip { name = "but" };
        new GameObject("ads").AddComponent<InterstitialAdTest>();
    }

    static GameObject[] Row(string name, int count, float z)
    {
        GameObject[] row = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            row[i] = new GameObject(name + i);
            row[i].transform.position = new Vector3(i * 10, 0, z);
            row[i].transform.eulerAngles = new Vector3(z / 100, i * 20, 0);
        }
        return row;
    }

    /// <summary>
    /// Runs frames of Step seconds for that long.
    /// </summary>
    public static void Wait(float seconds)
    {
        for (int i = Convert.ToInt32(seconds / Step); i > 0; i--)
        {
            Engine.Frame(Step);
        }
    }

    /// <summary>
    /// "wait SECONDS", "win" (the finish trigger), or a public GameManager method and its int
    /// argument, as a button's On Click calls it. A level loaded again runs its first frame.
    /// </summary>
    public static void Command(string line)
    {
        GameManager before = Game;
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        MethodInfo method = typeof(GameManager).GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        if (words[0] == "wait")
        {
            Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
        }
        else if (words[0] == "win")
        {
            Game.Levelup = false;
        }
        else if (method != null)
        {
            method.Invoke(Game, words.Skip(1).Select(w => (object)int.Parse(w)).ToArray());
        }
        else
        {
            Console.WriteLine("Unknown command: " + words[0]);
        }
        if (Game != null && Game != before)
        {
            Wait(Step);
        }
    }

    /// <summary>
    /// The indexes of the row's active objects, as "0 1 2".
    /// </summary>
    public static string On(GameObject[] row)
    {
        return string.Join(" ", Enumerable.Range(0, row.Length).Where(i => row[i].activeSelf));
    }

    static void Print()
    {
        GameManager g = Game;
        Transform car = g.players[gameplay.count].transform;
        Transform target = g.cam.GetComponent<VehicleCamera>().target;
        List<string> panels = new List<string>();
        foreach (GameObject panel in new[] { g.sucess, g.failer, g.paused, g.popup, g.startpopup })
        {
            if (panel.activeSelf)
            {
                panels.Add(panel.name);
            }
        }
        Console.WriteLine("time" + g.TimeLeft.text + " | timeScale " + Time.timeScale + " | panels " + string.Join(" ", panels)
            + " | CAMS " + (g.CAMS.activeSelf ? "at " + g.CAMS.transform.position + " facing " + g.CAMS.transform.eulerAngles : "off")
            + " | dummy " + On(g.dummy) + " | endchar " + On(g.endchar) + " | spawned " + On(g.spawnedObject)
            + " | cars " + On(g.players) + " | car" + gameplay.count + " at " + car.position + " facing " + car.eulerAngles
            + " | target " + (target == null ? "none" : target.gameObject.name) + " | m " + g.m);
    }
}
