/*
 * Plays the graph scene: a function button starts a dot moving along a curve, and the tests read
 * where the dot and the tagged clones end up. Clones are found by the "Clone" tag and the
 * "(Clone)" ending Instantiate gives their names.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GraphTests
{
    const string Dot = "moving_dot_original(Clone)";

    [Fact]
    public void PlotTracesTheCurveAndMarksWhereItCrossesAnAxis()
    {
        Scenes.Load("graph");
        // Starting at x = -1 and moving 0.1 a second, the dot reaches x = 1 after 1000 frames, 20
        // seconds.
        Play.Run("click f3", "frames 1000");
        Transform dot = GameObject.Find(Dot).transform;
        float x = dot.position.x;
        Assert.Equal(1f, x, 2);
        Assert.Equal(x * x - 4 * x + 2, dot.position.y, 3);
        Assert.Equal(x * x - 4 * x + 2, dot.position.z, 3);

        // 2100 more frames would take it to 5.2, but it stops at end_x, 5.
        Play.Run("frames 2100");
        Assert.Equal(5f, dot.position.x, 2);
        Vector3 end = dot.position;
        Play.Run("frames 10");
        Assert.Equal(end, dot.position);

        GameObject[] clones = GameObject.FindGameObjectsWithTag("Clone");
        Assert.Single(clones, c => c.name == Dot);
        var markers = clones.Where(c => c.name != Dot).ToList();
        Assert.All(markers, m =>
        {
            if (m.name == "marker_x(Clone)")
            {
                // At x = 0 the curve has y = z = 2, so only x is zero there.
                Assert.InRange(m.transform.position.x, -0.008f, 0.008f);
            }
            else
            {
                Assert.Equal("marker_yt(Clone)", m.name);
                Assert.InRange(m.transform.position.y, -0.008f, 0.008f);
            }
        });
        Assert.Contains(markers, m => m.name == "marker_x(Clone)");
        // x² - 4x + 2 is zero at 2 ± √2, about 0.59 and 3.41, where y and z are both zero.
        Assert.Contains(markers, m => Math.Abs(m.transform.position.x - 0.59f) < 0.01f);
        Assert.Contains(markers, m => Math.Abs(m.transform.position.x - 3.41f) < 0.01f);
    }

    // Function 2 is (x, cos x, sin x). Function 4 is (x, x³, x²): near the origin it is on all three axes at once,
    // which marks nothing.
    [Theory]
    [InlineData("f2", "marker_t(Clone) marker_xt(Clone) marker_y(Clone)")]
    [InlineData("f4", "marker_y(Clone) marker_yt(Clone)")]
    public void MarkerIsChosenByTheAxesCrossed(string button, string markers)
    {
        Scenes.Load("graph");
        Play.Run("click " + button, "frames 3100");
        // Ordinal order keeps the expected string independent of culture.
        var names = GameObject.FindGameObjectsWithTag("Clone").Select(c => c.name).Where(n => n != Dot).Distinct().OrderBy(n => n, StringComparer.Ordinal);
        Assert.Equal(markers, string.Join(" ", names));
    }

    [Fact]
    public void EraseTakesTheDotAndMarkersAndLeavesTheOriginals()
    {
        Scenes.Load("graph");
        Play.Run("click f3", "frames 1000");
        Assert.NotEmpty(GameObject.FindGameObjectsWithTag("Clone"));
        // One frame, since Destroy removes objects only at the end of a frame.
        Play.Run("click erase", "frames 1");
        Assert.Empty(GameObject.FindGameObjectsWithTag("Clone"));
        Assert.NotNull(GameObject.Find("moving_dot_original"));
        Assert.NotNull(GameObject.Find("marker_x"));
    }

    [Fact]
    public void Function100GoesBackToTheAirport()
    {
        Scenes.Load("graph");
        Play.Run("click f100", "frames 2");
        Assert.Equal("Airport", SceneManager.GetActiveScene().name);
        Assert.Null(GameObject.Find("erase"));
    }
}
