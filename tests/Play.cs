using UnityEngine;
using Xunit;

// The stand-in's scene is one static world: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    // The example's commands, each of which must be taken without a word.
    public static void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            // Every successful command prints nothing, so any answer here fails the test.
            Assert.Equal("", Program.Command(command));
        }
    }

    public static string Text(string name)
    {
        return GameObject.Find(name).GetComponent<TextMesh>().text.Trim();
    }
}
