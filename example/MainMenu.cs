// The host's part for scene 0, the main menu: builds the scene from the game's classes on the
// stand-in engine, then reads one click a line from standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenu
{
    static readonly string[] PanelNames = { "Main", "Levels", "Options", "Credits" };
    static readonly int[][] PanelTexts = { new[] { 0, 1, 2, 3, 4 }, new int[0], new[] { 11, 14, 4 }, new[] { 5, 6, 7, 8, 9, 10 } };

    public readonly BD bd = new GameObject("BD").AddComponent<BD>();
    public readonly Text[] txt = Enumerable.Range(0, 15).Select(i => new GameObject($"Text_{i}").AddComponent<Text>()).ToArray();
    public readonly GameObject[] Go = PanelNames.Select(n => new GameObject(n)).ToArray();
    public readonly GameObject[] Levels_Go;
    public readonly Slider Sl = new GameObject("Slider").AddComponent<Slider>();
    public readonly AudioSource sound = new GameObject("Menu_Sound").AddComponent<AudioSource>();
    public readonly GameObject Music_Pref = new GameObject("Music") { tag = "Music_in_Game" };
    public readonly Main_Scene menu;

    public MainMenu()
    {
        for (int i = 1; i < Go.Length; i++) Go[i].SetActive(false);
        Levels_Go = Enumerable.Range(1, 14).Select(n =>
        {
            var button = new GameObject($"Level_{n}");
            button.Add<Number_Scrpt>("bd", bd, "number", n);
            button.transform.SetParent(Go[1].transform);
            return button;
        }).ToArray();
        Music_Pref.AddComponent<AudioSource>();
        Music_Pref.Add<Music_Scrpt>("bd", bd);
        Music_Pref.SetActive(false);
        new GameObject("Check_Music").Add<Check_Music_Scrpt>("Music_Pref", Music_Pref);
        menu = new GameObject("Main_Scene").Add<Main_Scene>("bd", bd, "AS", new[] { sound, null }, "txt", txt, "Go", Go,
            "Levels_Go", Levels_Go, "Sl", Sl);
    }

    public void Click(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 2 && words[0] == "level" && int.TryParse(words[1], out var n) && n >= 1 && n <= Levels_Go.Length)
        {
            if (Levels_Go[n - 1].activeInHierarchy) Levels_Go[n - 1].SendMessage("Play_Btn_Scene");
            else Console.WriteLine($"level {n} is not showing");
        }
        else if (words.Length == 2 && words[0] == "volume" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var v))
        {
            Sl.value = v;
            menu.gameObject.SendMessage("Slider_Choose");
        }
        else if (words.Length == 1) menu.gameObject.SendMessage(words[0]);
        else Console.WriteLine($"not a click: {line}");
    }

    void Print()
    {
        var open = Enumerable.Range(0, Go.Length).Where(i => Go[i].activeSelf).ToArray();
        Console.WriteLine($"panel: {string.Join(", ", open.Select(i => PanelNames[i]))}  volume: {bd.vlm.ToString(CultureInfo.InvariantCulture)}");
        foreach (var i in open)
            Console.WriteLine(i == 1
                ? "  levels: " + string.Join(" ", Enumerable.Range(1, 14).Where(x => Levels_Go[x - 1].activeSelf))
                : "  " + string.Join(" | ", PanelTexts[i].Select(t => txt[t].text)));
    }

    public static void Main()
    {
        var quit = false;
        Application.quitting += () => quit = true;
        var scene = new MainMenu();
        var start = SceneManager.GetActiveScene();
        PlayerLoop.Frame();
        scene.Print();
        for (string line; (line = Console.ReadLine()?.Trim()) != null;)
        {
            if (line.Length == 0) continue;
            Console.WriteLine($"> {line}");
            scene.Click(line);
            PlayerLoop.Frame();
            if (quit)
            {
                Console.WriteLine("the game quit");
                return;
            }
            var now = SceneManager.GetActiveScene();
            if (now != start)
            {
                Console.WriteLine($"scene loaded: {now.name ?? now.buildIndex.ToString()}");
                return;
            }
            scene.Print();
        }
    }
}
