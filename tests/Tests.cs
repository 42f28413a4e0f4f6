/*
 * Drives the example levels through Editor.Type, frame by frame, and checks the behaviour of
 * steering, the camera, the score, the moving obstacle, crashes, the fall zone, the jump pad and
 * level completion. Results are read back through FindObjectOfType and the report string. The
 * constructor sends console output to a per-test writer, so Debug.Log messages can be counted. It
 * then loads Level01, so each test starts from a freshly built scene.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static UnityEngine.MonoBehaviour;

public class Tests
{
    readonly System.IO.StringWriter log = new();

    public Tests()
    {
        Console.SetOut(log);
        Editor.Load(1);
    }

    /// <summary>
    /// Lines run in order; only the last line's report is returned.
    /// </summary>
    static string Type(params string[] lines) => lines.Aggregate("", (_, line) => Editor.Type(line));

    static JátékosMozgás Player => FindObjectOfType<JátékosMozgás>();

    /// <summary>
    /// Splitting on the message gives one more piece than it has occurrences, so a log of "x Game
    /// Over! y Game Over!" counts 2.
    /// </summary>
    int Logged(string message) => log.ToString().Split(message).Length - 1;

    [Fact]
    public void MenuQuitQuitsAndStartLoadsLevel01()
    {
        Editor.Load(0);
        Type("quit");
        Assert.False(Application.isPlaying);
        Assert.StartsWith("Level01", Type("start"));
    }

    [Fact]
    public void PlayerSteersByKeysAndTouches()
    {
        int Steer(string line, float touch = -1)
        {
            float before = Player.rb.velocity.x;
            Input.touches = touch < 0 ? new Touch[0] : new[] { new Touch(new(touch, 0, 0)) };
            Type(line);
            return Math.Sign(Player.rb.velocity.x - before);
        }
        // A touch at exactly half the screen width steers left and one pixel right of it steers
        // right. Each Steer compares x velocity before and after one frame.
        Assert.Equal(new[] { -1, 1, 1, -1, 1, -1 }, new[] { Steer("- 1", Screen.width / 2), Steer("- 1", Screen.width / 2 + 1),
            Steer("d 1"), Steer("a 1"), Steer("RightArrow 1"), Steer("LeftArrow 1") });
        Type("w 5");
        Assert.Equal(1005, Player.előre);
        Assert.True(Player.rb.velocity.z > 0);
    }

    [Fact]
    public void CameraFollowsThePlayer()
    {
        Type("d 20");
        var camera = FindObjectOfType<PlayerFollow>();
        Assert.Equal(Player.rb.position + camera.distance, camera.transform.position);
    }

    [Fact]
    public void ScoreCountsUntilFrozen()
    {
        // The trailing space keeps "score 10 " from matching a longer number such as 100.
        Assert.Contains("score 10 ", Type("- 50"));
        FindObjectOfType<Score>().setCount(false);
        Assert.Contains("score 10 ", Type("- 20"));
        FindObjectOfType<Score>().setCount(true);
        Assert.Contains("score 20 ", Type("- 1"));
    }

    [Fact]
    public void MovingObstacleTurnsBackOncePerExit()
    {
        var obstacle = FindObjectOfType<ObsticleMove>();
        Type("- 1");
        int side = Math.Sign(obstacle.rb.velocity.x);
        Assert.NotEqual(0, side);
        // Moves the obstacle to x = ±9, past the floor edge at ±7.5 on the side it is heading
        // toward. Ten frames later its x velocity must be reversed at half speed.
        obstacle.transform.position = new(side * 9, 1, 100);
        Type("- 10");
        Assert.Equal(-side * obstacle.speed / 2, obstacle.rb.velocity.x, 4);
    }

    [Fact]
    public void UntaggedBoxEndsNothingAndCrashReloadsAfterDelay()
    {
        var box = FindObjectOfType<ObsticleMove>();
        // With the mover disabled and its tag cleared, the box at z 5 is a plain solid obstacle in
        // the player's path. The player must stay enabled through 60 frames, be disabled by frame
        // 99, and the scene must reload only on frame 199.
        box.enabled = false;
        box.gameObject.tag = null;
        box.transform.position = new(0, 1, 5);
        var crashed = Player;
        Type("- 60");
        Assert.True(crashed.enabled);
        Type("- 39");
        Assert.False(crashed.enabled);
        Type("- 99");
        Assert.Same(crashed, Player);
        Type("- 1");
        Assert.NotSame(crashed, Player);
        Assert.Equal(1, Logged("Game Over!"));
    }

    [Fact]
    public void FallZoneEndsTheGameOnce()
    {
        // Steers right for one frame, coasts 13, steers back left, and then runs 100 frames. It
        // expects exactly one game over and the player below y -1.
        Type("d 1", "- 13", "a 1", "- 100");
        Assert.True(Player.rb.position.y <= -1);
        Assert.Equal(1, Logged("Game Over!"));
    }

    [Fact]
    public void JumpPadLiftsThePlayerToTheLevelEndAndCredits()
    {
        Type("a 1", "- 13", "d 1", "- 80");
        Assert.True(Player.rb.velocity.y > 0);
        Assert.EndsWith("panel True", Type("- 160"));
        Assert.Equal(1, Logged("Level Cleared!"));
        Assert.Equal("Credits", Type("next"));
    }
}
