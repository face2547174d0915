// The host's part (Unity's scene file and player loop): scene 0 and frames of 1/60 s.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static UnityEngine.Object;
using static UnityEngine.SceneManagement.SceneManager;

public static class Game
{
    /// <summary>
    /// Registers Build as scene 0 and queues it; the scene's objects are created only when the next
    /// frame runs, which also clears any earlier objects.
    /// </summary>
    public static void Load()
    {
        scenes = new() { Build };
        LoadScene(0);
    }

    static void Build()
    {
        var player = new GameObject();
        player.AddComponent<Collider2D>().transform.position = new(0, -4, 0);
        player.AddComponent<Player>();
        // Created as a prefab, so it stays out of the scene list and is only handed to CreateCubes
        // as cubeModel; its tag is what Main and the tests use to pick out blocks.
        var block = new GameObject("Obje", true);
        block.AddComponent<Collider2D>();
        block.AddComponent<CubePrefabMovement>();
        new GameObject().AddComponent<CreateCubes>().cubeModel = block;
        var ui = new GameObject().AddComponent<UI>();
        (ui.canvas = new GameObject()).SetActive(false);
        ui.text = ui.canvas.AddComponent<Text>();
    }

    public static void Hold(KeyCode key, int frames)
    {
        // The key stays held for every frame, so GetKeyDown reports it only in the first of them.
        Input.held = key;
        while (frames-- > 0) Frame(1f / 60);
    }

    static void Main()
    {
        Load();
        // Each line reads like "RightArrow 30": a key name and a frame count.
        for (string line; (line = Console.ReadLine()) != null;)
        {
            var words = line.Split();
            Hold(Enum.Parse<KeyCode>(words[0]), int.Parse(words[1]));
            var player = FindAnyObjectByType<Player>()?.transform.position.x.ToString("0.00") ?? "gone";
            var ui = FindAnyObjectByType<UI>();
            var blocks = objects.Where(o => o.tag == "Obje").Select(o => o.transform).Select(b => $"({b.position.x:0.0},{b.position.y:0.0},{b.localScale.x:0.0})");
            Console.WriteLine($"t={Time.timeSinceLevelLoad:0.00} player={player} blocks={string.Join(" ", blocks)} gameover={(ui.canvas.activeSelf ? ui.text.text : "")}");
        }
    }
}
