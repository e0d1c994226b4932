/*
 * Checks the cameras and the fly scene by running the example's commands through Play.Run and
 * reading the objects afterwards. Each test loads its scene anew, and since a frame is 0.02
 * seconds, 50 frames are one second of play.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class CameraTests
{
    [Fact]
    public void FlyCameraTurnsWithTheMouseMovesWithTheKeysAndFlipsOnceWithF()
    {
        Scenes.Load("fly");
        Transform camera = GameObject.Find("Main Camera").transform;
        Play.Run("mouse 360 40", "frames 1");
        Assert.Equal(90f, camera.eulerAngles.y, 3);
        // 350 is 10 degrees up: Transform keeps angles in [0, 360).
        Assert.Equal(350f, camera.eulerAngles.x, 3);

        // Turned to +x and pitched 10 degrees up, W moves it 10 that way.
        Play.Run("key W", "frames 50");
        Assert.Equal(10f * MathF.Cos(MathF.PI / 18), camera.position.x, 3);
        Assert.Equal(10f * MathF.Sin(MathF.PI / 18), camera.position.y, 3);
        Assert.Equal(0f, camera.position.z, 3);
        Play.Run("key Space", "frames 50", "key LeftShift", "frames 25");
        Assert.Equal(5f + 10f * MathF.Sin(MathF.PI / 18), camera.position.y, 3);

        // F stays held for both frames, but GetKeyDown is true only in the first, so one flip
        // leaves it orthographic.
        Play.Run("key F", "frames 2");
        Assert.True(camera.GetComponent<Camera>().orthographic);
    }

    [Theory]
    [InlineData("graph")]
    [InlineData("turing")]
    public void TopDownCameraLooksDownPansAndZooms(string scene)
    {
        Scenes.Load(scene);
        Transform camera = GameObject.Find("Main Camera").transform;
        Play.Run("frames 1");
        Assert.Equal(new Vector3(90f, 0f, 0f), camera.eulerAngles);
        Vector3 start = camera.position;

        // Two seconds with W and D held, then "key" releases both before the zoom.
        Play.Run("key W D", "frames 100", "key");
        Assert.Equal(start.x + 0.5f, camera.position.x, 3);
        Assert.Equal(start.z + 0.5f, camera.position.z, 3);
        Play.Run("scroll 1", "frames 1");
        Assert.Equal(start.y - 0.7f, camera.position.y, 3);
        // The wheel is reset after each frame, so over two frames -1 acts once and undoes the
        // earlier step.
        Play.Run("scroll -1", "frames 2");
        Assert.Equal(start.y, camera.position.y, 3);
    }

    [Fact]
    public void QuadShowsItsMeshAndTexturedMaterial()
    {
        Scenes.Load("fly");
        Play.Run("frames 1");
        Assert.Contains("Quad (0.00, 0.00, 0.00) (0.00, 0.00, 0.00) material Standard blank mesh 4 vertices 2 triangles\n", Program.Command("show"));
        Assert.Equal(4, GameObject.Find("Quad").GetComponent<MeshFilter>().mesh.uv.Length);
    }

    [Fact]
    public void EscapeGoesBackToTheAirport()
    {
        Scenes.Load("fly");
        Play.Run("key Escape", "frames 1");
        Assert.Equal("Airport", SceneManager.GetActiveScene().name);
        Assert.Empty(GameObject.FindObjectsOfType<GameObject>());
    }
}
