/*
 * Scene-level tests that start play, spawn enemies or hold keys, advance the game a given number
 * of steps with Run, then check positions, velocity, object counts or whether the player still
 * exists.
 */
using System;
using UnityEngine;
using Xunit;
using static UnityEngine.KeyCode;

public class MendTests : InGame {
    [Fact]
    public void DootAimsAtThePlayer() {
        Play();
        Spawn("Doot", -5, 2);
        Run(100);
        Assert.True(Player == null);
    }

    [Fact]
    public void DootTravelsToThePointsItPicks() {
        Play();
        Player.GetComponent<PlayerSkill>().enabled = false;
        Player.GetComponent<CapsuleCollider2D>().enabled = false;
        GameObject doot = Spawn("Doot", -5, 2);
        // Starts at the spawn x of -5, so passing needs the Doot to reach more than 7 units right
        // of where it began.
        float farthest = -5;
        for (int i = 0; i < 5000; i++) {
            Run(1);
            farthest = Math.Max(farthest, doot.transform.position.x);
        }
        Assert.True(farthest > 2, "farthest x " + farthest);
    }

    [Fact]
    public void DolphinSpeedsUpTowardThePlayerThroughItsRigidbody() {
        Play();
        GameObject dolphin = Spawn("Delphinus", -5, -2);
        Run(50);
        Assert.True(dolphin.GetComponent<Rigidbody2D>().velocity.x > 0);
        Assert.True(dolphin.transform.position.x > -5);
    }

    [Fact]
    public void KillBonusShortensThePlayersCooldown() {
        Play();
        HighNoon.highness = 0.5f;
        Run(30);
        Run(20, K);
        Assert.Equal(2, All<Ballistics>().Length);
    }

    [Fact]
    public void PlayerIsPushedBackAtTheBounds() {
        Play();
        Run(100, A);
        // Holding A for 100 steps must leave the player in a band around -6.5 rather than beyond
        // it.
        Assert.InRange(Player.transform.position.x, -6.8f, -6.2f);
        Run(50, W);
        Assert.InRange(Player.transform.position.y, -1.3f, -0.7f);
    }
}
