/*
 * Drives the scene with Game.Hold in fixed 1/60 s frames and checks where and how often blocks
 * spawn, when a block leaves the view, how far the arrow keys move the player, and that only an
 * Obje hit ends the run, after which a fresh Space press reloads it.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;
using static UnityEngine.KeyCode;
using static UnityEngine.Object;
using static UnityEngine.SceneManagement.SceneManager;

public class GameTests
{
    static Transform FirstBlock()
    {
        Load();
        // New objects go to the end of the list, so stepping until the last one is tagged Obje
        // stops on the frame the first block appears.
        do Hold(None, 1); while (objects.Last().tag != "Obje");
        return objects.Last().transform;
    }

    [Fact]
    public void BlocksSpawnFasterInsideTheViewAndFallOutOfIt()
    {
        var block = FirstBlock();
        var times = new List<float> { 0, Time.timeSinceLevelLoad };
        // gone expects a fall of 15 units/s over 10 + 2·half units, e.g. half 0.5 gives 11/15 ≈
        // 0.73 s after spawning.
        float half = block.localScale.x / 2, gone = (10 + 2 * half) / 15 + times[1];
        Assert.InRange(half, 0.25f, 1.5f);
        Assert.InRange(block.position.x, half - 80f / 9, 80f / 9 - half);
        Assert.Equal(5 + half, block.position.y);
        Assert.Same(FindAnyObjectByType<CreateCubes>().transform, block.parent);
        do Hold(None, 1); while (objects.Any(o => o.transform == block));
        Assert.InRange(Time.timeSinceLevelLoad, gone, gone + 0.02f);
        for (var seen = new HashSet<GameObject>(); Time.timeSinceLevelLoad < 30; Hold(None, 1))
            times.AddRange(objects.Where(o => o.tag == "Obje" && seen.Add(o)).Select(o => Time.timeSinceLevelLoad));
        Assert.Equal("3.0 3.0 3.0 2.5 2.5 2.0 2.0 1.5 1.5 1.5 1.5 1.5 1.5 1.0 1.0", string.Join(" ", times.Zip(times.Skip(1), (a, b) => $"{b - a:0.0}")));
    }

    [Fact]
    public void ArrowsMoveThePlayerUpToTheEdge()
    {
        Load();
        Hold(RightArrow, 30);
        var player = FindAnyObjectByType<Player>().transform;
        Assert.Equal(7.5f, player.position.x, 3);
        Hold(RightArrow, 30);
        Assert.Equal(80f / 9 - 0.5f, player.position.x, 3);
        Hold(LeftArrow, 120);
        Assert.Equal(0.5f - 80f / 9, player.position.x, 3);
    }

    [Fact]
    public void OnlyAnObjeHitEndsTheRunAndOnlyThenSpaceRestartsIt()
    {
        var block = FirstBlock();
        block.position = block.position with { x = 0 };
        new GameObject().AddComponent<Collider2D>().transform.position = new(0, -4, 0);
        Hold(Space, 60);
        Assert.Null(FindAnyObjectByType<Player>());
        Assert.True(FindAnyObjectByType<UI>().canvas.activeSelf);
        Assert.Equal("4", FindAnyObjectByType<UI>().text.text);
        Hold(None, 1);
        // The None frame releases Space so this counts as a new press; the reload runs on the
        // second frame, leaving one frame of scene time.
        Hold(Space, 2);
        Assert.Equal(1f / 60, Time.timeSinceLevelLoad);
    }
}
