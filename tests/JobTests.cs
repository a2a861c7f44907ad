using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static UnityEngine.KeyCode;

/// <summary>Each test starts the game afresh through the example's own scenes, from the intro.</summary>
public abstract class InGame {
    protected InGame() {
        Console.SetError(TextWriter.Null);
        HighNoon.highness = 0;
        ScoreManager.curScore = 0;
        Game.Start();
    }

    protected static void Run(int frames, params KeyCode[] keys) => Engine.Run(frames, keys);

    /// <summary>Skips the movie, starts a game and lets its first frame pass.</summary>
    protected static void Play() {
        Run(1, K);
        Run(1, K);
        Run(1);
    }

    protected static GameObject Player => GameObject.FindGameObjectWithTag("Player");

    protected static T[] All<T>() where T : Component => UnityEngine.Object.FindObjectsOfType<T>();

    protected static GameObject Spawn(string prefab, float x, float y) =>
        UnityEngine.Object.Instantiate(Game.prefabs[prefab], new Vector3(x, y, 0), Quaternion.identity);
}

public class JobTests : InGame {
    [Fact]
    public void IntroGoesToTheTitleOnKOrWhenTheMovieEnds() {
        Run(1, K);
        Assert.Equal("TitleScreen", Engine.Scene);

        Game.Start();
        Run(140);
        Assert.Equal("Intro", Engine.Scene);
        Run(20);
        Assert.Equal("TitleScreen", Engine.Scene);
    }

    [Fact]
    public void KOnTheTitleStartsTheFirstWaveOnce() {
        var log = new StringWriter();
        Console.SetError(log);
        Run(1, K);
        Run(1, K);
        Assert.Equal("Vaporwaves", Engine.Scene);
        Run(2);
        Assert.Contains("| Wave 1 |", Game.Show());
        Assert.DoesNotContain("Exception", log.ToString());

        Run(10, D);
        Run(1, K);
        Assert.Equal(1, Player.transform.position.x, 2);
    }

    [Fact]
    public void WASDMoveThePlayerAndDTurnsItRight() {
        Play();
        Run(10, D);
        Assert.Equal(1, Player.transform.position.x, 2);
        Assert.True(Player.GetComponent<PlayerMovement>().IsFacingRight());
        Run(5, W);
        Assert.Equal(-1.5, Player.transform.position.y, 2);
        Run(10, A);
        Run(5, S);
        Assert.Equal(0, Player.transform.position.x, 2);
        Assert.Equal(-2, Player.transform.position.y, 2);
    }

    [Fact]
    public void KFiresABulletAwayFromThePlayerAfterEachCooldown() {
        Play();
        Run(30);
        Run(21, K);
        Ballistics bullet = Assert.Single(All<Ballistics>());
        Assert.Equal(-4.2, bullet.transform.position.x, 1);
        Run(10, K);
        Assert.Equal(2, All<Ballistics>().Length);
        Run(60);
        Assert.Empty(All<Ballistics>());
    }

    [Fact]
    public void AHitScoresRemovesTheEnemyAndRaisesTheBonus() {
        Play();
        Run(30);
        GameObject enemy = Spawn("Egyptthings", -4, -2);
        Run(1, K);
        Run(20);
        Assert.True(enemy == null);
        Assert.Contains("Score: 200", Game.Show());
        Assert.Single(All<Detonate>());
        Assert.Equal(0.01f, HighNoon.highness);
        Assert.Equal(0.01f, All<SpriteRenderer>()[0].color.a);
        Run(30);
        Assert.Empty(All<Detonate>());
    }

    [Fact]
    public void LDashesAtFifteenUnitsASecondWithTheColliderOff() {
        Play();
        Run(1, L);
        Run(5);
        Assert.False(Player.GetComponent<CapsuleCollider2D>().enabled);
        Assert.Equal(-15, Player.GetComponent<Rigidbody2D>().velocity.x);
        Run(10);
        Assert.True(Player.GetComponent<CapsuleCollider2D>().enabled);
        Assert.Equal(-3, Player.transform.position.x, 2);
    }

    [Fact]
    public void EnemiesChaseWeaveAndFire() {
        Play();
        GameObject furthing = Spawn("Furthing", -6, -2);
        GameObject doggo = Spawn("Doggo", 6, -2);
        Run(10);
        Assert.Equal(-5.6, furthing.transform.position.x, 2);
        Assert.Equal(5, doggo.transform.position.x, 2);
        Assert.Equal(-2 + 2 * Math.Sin(10 * (Time.time - Time.deltaTime)), doggo.transform.position.y, 3);
        UnityEngine.Object.Destroy(furthing);
        UnityEngine.Object.Destroy(doggo);

        GameObject doot = Spawn("Doot", -5, 2);
        bool fired = false;
        for (int i = 0; i < 100; i++) {
            Run(1);
            fired |= All<Ballistics>().Length > 0;
        }
        Assert.True(fired);
        Assert.NotEqual(new Vector3(-5, 2, 0), doot.transform.position);
    }

    [Fact]
    public void HazardOrEnemyKillsThePlayerKeepingTheHighScoreAndKStartsAgain() {
        Play();
        ScoreManager.curScore = 300;
        HighNoon.highness = 0.2f;
        Run(40, D);
        for (int i = 0; i < 200 && Player != null; i++)
            Run(1);
        Assert.True(Player == null);
        Assert.Single(All<Detonate>());
        Assert.Contains("| Hi: 300 |", Game.Show());
        Assert.Equal(0, HighNoon.highness);
        Assert.True(GameObject.FindGameObjectWithTag("HUD").GetComponent<Animator>().GetBool("Death"));

        Run(1, K);
        Run(1);
        Assert.NotNull(Player);
        Assert.Contains("Score: 0 |", Game.Show());
        Spawn("Dabcat", 0, -2);
        Run(1);
        Assert.True(Player == null);
    }

    [Fact]
    public void WavesCallUpLandThenSkyThenGodSpawns() {
        Play();
        Run(240);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Enemy"));
        Run(20);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("Enemy").Length);
        Run(750);
        Assert.Contains("| Wave 2 |", Game.Show());
        Run(2200);
        Assert.Empty(All<DootCharacter>());
        Run(100);
        Assert.Equal(2, All<DootCharacter>().Length);
        Run(5900);
        Assert.Empty(All<TaraCharacter>());
        Run(100);
        Assert.Single(All<TaraCharacter>());
    }

    [Fact]
    public void CameraFollowsMoversTurnSummonsComeAndEdgesClear() {
        Play();
        Run(10, D);
        Transform camera = All<CameraController>()[0].transform;
        Assert.Equal(Player.transform.position + new Vector3(0, 2, 0), camera.position);

        GameObject cat = Spawn("Dabcat", -10.5f, -2);
        Spawn("Tara", -6, 3);
        Run(55);
        Assert.True(cat == null);
        Assert.Single(All<FurthingCharacter>());
        Run(50);
        Assert.Equal(2, All<FurthingCharacter>().Length);

        Transform h = All<HMover>()[0].transform, v = All<VMover>()[0].transform;
        float[] extremes = new float[4];
        for (int i = 0; i < 200; i++) {
            Run(1);
            extremes = new[] { Math.Max(extremes[0], h.position.x), Math.Min(extremes[1], h.position.x),
                Math.Max(extremes[2], v.position.y), Math.Min(extremes[3], v.position.y) };
        }
        Assert.All(extremes, e => Assert.InRange(Math.Abs(e), 6, 6.2));
    }
}
