/*
 * Runs the Turing scene's four-state busy beaver through clicks and frames and checks its
 * counters, needle and tape. Halttext and Stoptext start hidden, so a Find that returns them shows
 * the machine has halted or stopped.
 */
using UnityEngine;
using Xunit;

public class TuringTests
{
    static void RunUntilHalt()
    {
        // Checks once a frame, for at most 5000 frames.
        for (int i = 0; i < 5000 && GameObject.Find("Halttext") == null; i++)
        {
            Play.Run("frames 1");
        }
        Assert.NotNull(GameObject.Find("Halttext"));
    }

    static void AssertBusyBeaver4Result()
    {
        // The four-state busy beaver halts after 107 moves with 13 ones on the tape.
        Assert.Equal("13", Play.Text("C1"));
        Assert.Equal("107", Play.Text("CM"));
        Transform tape = GameObject.Find("tape").transform;
        Assert.Equal(13, tape.childCount);
        for (int i = 0; i < tape.childCount; i++)
        {
            // Every tile lies 1.99 below the needle.
            Assert.Equal(GameObject.Find("Needle").transform.position.y - 1.99f, tape.GetChild(i).position.y, 3);
        }
    }

    [Fact]
    public void BusyBeaverRunsToItsHalt()
    {
        Scenes.Load("turing");
        Play.Run("click BB4", "click Restart");
        RunUntilHalt();
        AssertBusyBeaver4Result();
    }

    [Fact]
    public void ResetStopsAndGoesOnAndAfterTheHaltClearsAndRunsAgain()
    {
        Scenes.Load("turing");
        Play.Run("click BB4", "click Restart", "frames 300", "click Reset");
        Assert.NotNull(GameObject.Find("Stoptext"));
        string moves = Play.Text("CM");
        Vector3 needle = GameObject.Find("Needle").transform.position;
        // While stopped, 100 frames change neither the move count nor the needle.
        Play.Run("frames 100");
        Assert.Equal(moves, Play.Text("CM"));
        Assert.Equal(needle, GameObject.Find("Needle").transform.position);

        Play.Run("click Reset", "frames 100");
        Assert.Null(GameObject.Find("Stoptext"));
        Assert.NotEqual(moves, Play.Text("CM"));

        RunUntilHalt();
        // Reset after the halt zeroes both counters and the needle's x, and the next frame leaves
        // one tile.
        Play.Run("click Reset");
        Assert.Null(GameObject.Find("Halttext"));
        Assert.Equal("0", Play.Text("C1"));
        Assert.Equal("0", Play.Text("CM"));
        Assert.Equal(0f, GameObject.Find("Needle").transform.position.x);
        Play.Run("frames 1");
        Assert.Equal(1, GameObject.Find("tape").transform.childCount);
        RunUntilHalt();
        AssertBusyBeaver4Result();
    }

    [Fact]
    public void UnknownObjectOrCommandIsAnsweredWithOneLine()
    {
        Scenes.Load("turing");
        Assert.Equal("no active object \"Halttext\"\n", Program.Command("click Halttext"));
        Assert.Equal("no command \"jump\"\n", Program.Command("jump"));
    }
}
