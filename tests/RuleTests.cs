/*
 * Scene-free tests that build each component on a fresh GameObject, clone it through Instantiate
 * to wake it, and drive timed behaviour with Engine.Run. The constructor resets Engine and
 * silences Console error output before each test, and parallel runs are turned off so tests do not
 * share that global state.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The rules that need no scene, through the scripts woken by the stand-in.</summary>
public class RuleTests {
    public RuleTests() {
        Console.SetError(TextWriter.Null);
        Engine.Reset();
    }

    /// <summary>
    /// Adds T to a template object and returns the component on its instantiated copy, not on the
    /// template itself.
    /// </summary>
    private static T Woken<T>() where T : Component, new() {
        var prefab = new GameObject();
        prefab.AddComponent<T>();
        return UnityEngine.Object.Instantiate(prefab, Vector3.zero, Quaternion.identity).GetComponent<T>();
    }

    private static int Summoned => GameObject.FindGameObjectsWithTag("Enemy").Length;

    [Fact]
    public void SpawnerSummonsTenTimesTheNewLevelAndHaltClearsBoth() {
        var enemy = new GameObject { tag = "Enemy" };
        Spawner spawner = Woken<LandSpawner>();
        spawner.spawns = new[] { enemy, enemy, enemy, enemy };
        spawner.SetLevel(2);
        spawner.SetLevel(0);
        spawner.SetLevel(11);
        spawner.Initiate();
        Engine.Run(8000);
        Assert.Equal(30, Summoned);

        spawner.Initiate();
        Engine.Run(260);
        spawner.Halt();
        Engine.Run(600);
        // Halting after 260 steps must stop summoning, so only one more enemy appears across the
        // following 600 steps.
        Assert.Equal(31, Summoned);

        spawner.Initiate();
        Engine.Run(2800);
        Assert.Equal(41, Summoned);
    }

    [Fact]
    public void CooldownStopsAtZero() {
        Offense offense = Woken<Offense>();
        for (int i = 0; i < 30; i++)
            offense.Cooldown();
        // Thirty calls cannot push the cooldown below zero.
        Assert.Equal(0, offense.GetCooldown());
    }

    [Fact]
    public void BulletKeepsItsFirstDirection() {
        Ballistics bullet = Woken<Ballistics>();
        bullet.SetDirection(new Vector2(1, 0));
        bullet.SetDirection(new Vector2(0, 1));
        Assert.Equal(new Vector2(1, 0), bullet.GetDir());
    }

    [Fact]
    public void HighScoreKeepsTheLargerScore() {
        GameManager manager = Woken<GameManager>();
        manager.SetHighScore(50);
        manager.SetHighScore(20);
        Assert.Equal(50, GameManager.highscore);
    }
}
