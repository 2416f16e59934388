/*
 * Runs the scene example inside the test process with the given arguments and checks, by
 * substring, the status lines it prints, one per command pair. Console output is redirected into a
 * buffer before each run.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
    static string[] Run(params string[] args)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Scene.Main(args);
        return output.ToString().Split('\n');
    }

    [Fact]
    public void RobotsHitEvery3Point1SecondsAndCloseIn()
    {
        // Expects no health shown after 3 s, 90 after 3.2 s and 80 after 5.2 s.
        string[] lines = Run("1", "wait", "3", "wait", "0.2", "wait", "2");
        Assert.Contains("hp  kills", lines[0]);
        Assert.Contains("hp 90 ", lines[1]);
        Assert.Contains("hp 80 ", lines[2]);
    }

    [Fact]
    public void PlayerDiesAndMissionFails()
    {
        // Expects no failure within 17 s and a failed mission by 19 s.
        string[] lines = Run("1", "wait", "17", "wait", "2");
        Assert.DoesNotContain("FAILED", lines[0]);
        Assert.Contains("MISSION FAILED", lines[1]);
    }

    [Fact]
    public void HealthBoxHealsUpTo100OnlyWhenHurt()
    {
        string[] lines = Run("1", "touch", "healthBox", "wait", "3.2", "touch", "healthBox");
        Assert.Contains("boxes 1 ", lines[0]);
        Assert.Contains("hp 90 ", lines[1]);
        Assert.Contains("hp 100 kills  ammo 0 coins 0 boxes 1 ", lines[2]);
    }

    [Fact]
    public void KillTargetCompletesMissionOnce()
    {
        // Twenty kills in all; expects coins of 50 on both last waits, so the reward is paid once,
        // and three stars.
        string[] lines = Run("1", "kill", "19", "wait", "0.1", "kill", "1", "wait", "0.1", "wait", "0.1");
        Assert.DoesNotContain("COMPLETE", lines[1]);
        Assert.Contains("coins 50 ", lines[3]);
        Assert.Contains("coins 50 ", lines[4]);
        Assert.EndsWith("MISSION COMPLETE ***", lines[4]);
    }

    [Fact]
    public void Level2UsesSecondLayoutAndHigherTarget()
    {
        // No pairs, so nothing prints; the checks read objects still in the static scene after
        // Main returns.
        Run("2");
        LevelController level = UnityEngine.Object.FindObjectOfType<LevelController>();
        Assert.True(level.levels[1].active && !level.levels[0].active);
        Assert.Equal(new Vector3(500, 0, 500), level.transform.position);
        Assert.Equal(30, UnityEngine.Object.FindObjectOfType<KillCounter>().needKill);
    }

    [Fact]
    public void AmmoBoxGivesRoundsOtherTagsStay()
    {
        // Expects 15 rounds and no box left after the ammo box, but one box after touching an
        // "other" tag.
        string[] lines = Run("1", "touch", "ammoBox", "touch", "other");
        Assert.Contains("ammo 15 coins 0 boxes 0 ", lines[0]);
        Assert.Contains("ammo 15 coins 0 boxes 1 ", lines[1]);
    }
}
