/*
 * xUnit tests that build a fresh level and play frames through Poziom.Frame, as the console host
 * does. They assert on component state, positions and the GUI boxes drawn in the last frame. xUnit
 * makes a new class instance for each test, so the field initializer rebuilds the scene each time.
 * Tests in one class run one after another by default, which the static scene, Input and GUI state
 * depend on.
 */
using System;
using UnityEngine;
using Xunit;

//każdy test buduje poziom i gra klatki jak example/
public class GraTests
{
    GameControlScript gra = Poziom.Build();

    /// <summary>
    /// Plays the same line razy times; an empty line plays a frame with no input.
    /// </summary>
    void Play(string line, int razy = 1)
    {
        for (int i = 0; i < razy; i++)
        {
            Poziom.Frame(line);
        }
    }

    [Fact]
    public void MieczUnosiSieIWraca()
    {
        Play("down Mouse0");
        Assert.True(gra.Miecz.GetComponent<AudioSource>().isPlaying);
        // After the press, the test expects eight idle frames to bring the pivot to about 45
        // degrees, and nine frames after release to bring it back to about 0.
        Play("", 8);
        Assert.InRange(gra.pivot.transform.eulerAngles.x, 44.5f, 45f);
        Play("up Mouse0");
        Play("", 9);
        Assert.InRange(gra.pivot.transform.eulerAngles.x, -0.1f, 0.1f);
    }

    [Fact]
    public void KontaktZGoblinemZabieraPunktyIRespawnuje()
    {
        Animation animacja = GameObject.Find("Goblin").GetComponent<Animation>();
        Play("enter Goblin");
        // GUI.boxes holds only the boxes drawn in the last frame, because Frame clears it first.
        Assert.Contains("HP Gracz: 95", GUI.boxes);
        Assert.Contains("HP Goblin: 100", GUI.boxes);
        Assert.Equal("attack1", animacja.playing);
        Assert.True(animacja.GetComponent<AudioSource>().isPlaying);
        Play("exit Goblin");
        Assert.Equal("block", animacja.playing);
        // This makes twenty contacts in all; the test expects the points back at 100 and the
        // player at the respawn point.
        Play("enter Goblin", 19);
        Assert.Equal(100, gra.points);
        Assert.Equal(gra.respawnPoint.position, gra.player.transform.position);
    }

    [Fact]
    public void PiecCiecMieczemUsuwaGoblina()
    {
        // Each sword contact is expected to show Goblin HP 80, 60, 40, 20, 0, and after the fifth
        // the Goblin is gone from the scene.
        foreach (int hp in new[] { 80, 60, 40, 20, 0 })
        {
            Assert.NotNull(GameObject.Find("Goblin"));
            Play("enter Goblin sword_01");
            Assert.Contains("HP Goblin: " + hp, GUI.boxes);
        }
        Assert.Null(GameObject.Find("Goblin"));
    }

    [Fact]
    public void KlawiszeAnimacjiGoblina()
    {
        Animation animacja = GameObject.Find("Goblin").GetComponent<Animation>();
        string[] klipy = { "attack1", "block", "death", "run" };
        for (int i = 0; i < klipy.Length; i++)
        {
            // Alpha1 to Alpha4 are expected to play the four clips in that order.
            Play("down Alpha" + (i + 1));
            Assert.Equal(klipy[i], animacja.playing);
        }
    }

    [Fact]
    public void MonetaObracaSieIZnika()
    {
        Play("");
        Assert.Equal(25f, gra.Coin.transform.eulerAngles.x);
        Play("enter Coin");
        Assert.Contains("Masz monetę", GUI.boxes);
        Assert.Null(GameObject.Find("Coin"));
    }

    [Fact]
    public void MetaWymagaMonety()
    {
        Play("enter Finish");
        Assert.Contains("Wróć po monetę", GUI.boxes);
        Play("enter Coin");
        Play("enter Finish");
        Assert.Contains("Wygrałeś", GUI.boxes);
    }

    [Fact]
    public void KulaUnosiSieIUzdrawiaGracza()
    {
        Transform kula = gra.kula.transform;
        float najwyzej = 0;
        // 110 frames are 2.2 s of simulated time at 0.02 s per step. The peak must fall between 2
        // and 2.02, and the ball must be lower by the end.
        for (int i = 0; i < 110; i++)
        {
            Play("");
            najwyzej = Math.Max(najwyzej, kula.position.y);
        }
        Assert.InRange(najwyzej, 2f, 2.02f);
        Assert.True(kula.position.y < najwyzej);
        Play("enter Goblin");
        // The test expects a sword contact to leave the points and the ball unchanged, and a
        // player contact to restore 100 points and remove the ball.
        Play("enter Kula sword_01");
        Assert.Equal(95, gra.points);
        Assert.NotNull(GameObject.Find("Kula"));
        Play("enter Kula");
        Assert.Equal(100, gra.points);
        Assert.Null(GameObject.Find("Kula"));
    }

    [Fact]
    public void JaskiniaPrzenosiGracza()
    {
        Play("enter Jaskinia");
        Assert.Equal(gra.respawnPoint.position, gra.player.transform.position);
    }

    [Fact]
    public void BelkaObracaSie()
    {
        Play("", 3);
        // Three frames are expected to give 6 degrees, so 2 degrees per frame.
        Assert.Equal(6f, GameObject.Find("Belka").transform.eulerAngles.x);
    }
}
