// The start: builds a scene, then plays the Unity player's part with one command a line from standard input.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main(string[] args)
    {
        // An unknown scene name makes Load return false before opening anything, so only the usage
        // line prints.
        if (args.Length == 0 || !Scenes.Load(args[0]))
        {
            Console.WriteLine("usage: example turing|graph|fly");
            return;
        }
        // Reads until ReadLine gives null at the end of input.
        for (string line; (line = Console.ReadLine()) != null;)
        {
            // Only a FormatException from float.Parse or int.Parse is caught; that line is
            // answered and the loop goes on.
            try
            {
                Console.Write(Command(line));
            }
            catch (FormatException)
            {
                Console.WriteLine($"cannot read \"{line}\"");
            }
        }
    }

    // Carries out one command; what it gives back is to be printed, nothing when all went well.
    public static string Command(string line)
    {
        // Dropping empty entries makes extra spaces harmless; a blank line has no words, so
        // FirstOrDefault gives null.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // The words after the first, joined by single spaces: "click draw  button manager" looks
        // up "draw button manager".
        string rest = string.Join(" ", words.Skip(1));
        switch (words.FirstOrDefault())
        {
            case null:
                return "";
            case "click":
                // Find sees only active objects, so a hidden one such as Halttext gets this reply.
                GameObject target = GameObject.Find(rest);
                if (target == null)
                {
                    return $"no active object \"{rest}\"\n";
                }
                target.SendMessage("OnMouseDown");
                return "";
            case "key":
                // The named keys replace the held set, so "key" alone releases all; an unknown
                // name returns before Hold, changing nothing.
                var keys = new KeyCode[words.Length - 1];
                for (int i = 0; i < keys.Length; i++)
                {
                    if (!Enum.TryParse(words[i + 1], out keys[i]))
                    {
                        return $"no key {words[i + 1]}\n";
                    }
                }
                Input.Hold(keys);
                return "";
            case "mouse" when words.Length == 3:
                Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0f);
                return "";
            case "scroll" when words.Length == 2:
                Input.scrollWheel = Number(words[1]);
                return "";
            case "frames" when words.Length == 2:
                // Each frame is 0.02 seconds, so "frames 50" plays one second; zero or a negative
                // count plays none.
                for (int i = int.Parse(words[1]); i > 0; i--)
                {
                    Player.Frame(0.02f);
                }
                return "";
            case "show":
                return Show();
        }
        return $"no command \"{line}\"\n";
    }

    static float Number(string word)
    {
        // Read with the invariant culture, so "0.5" means the same whatever the machine's locale.
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    static string Show()
    {
        var text = new StringBuilder($"scene {SceneManager.GetActiveScene().name}\n");
        foreach (GameObject obj in GameObject.FindObjectsOfType<GameObject>())
        {
            text.Append($"{obj.name} {obj.transform.position} {obj.transform.eulerAngles}");
            if (obj.GetComponent<TextMesh>() is TextMesh textMesh)
            {
                text.Append($" text \"{textMesh.text.Trim()}\"");
            }
            if (obj.GetComponent<MeshRenderer>()?.material is Material material)
            {
                // An unnamed material shows its shader and _MainTex texture names instead, as
                // "Standard blank".
                text.Append(" material " + (material.name != "" ? material.name : $"{material.shader.name} {material.GetTexture("_MainTex")?.name}"));
            }
            if (obj.GetComponent<MeshFilter>()?.mesh is Mesh mesh)
            {
                // Triangles are stored as triples of vertex indices: a quad's six indices show as
                // 2 triangles.
                text.Append($" mesh {mesh.vertices.Length} vertices {mesh.triangles.Length / 3} triangles");
            }
            if (obj.GetComponent<Camera>() is Camera camera)
            {
                text.Append($" orthographic {camera.orthographic}");
            }
            text.Append('\n');
        }
        return text.ToString();
    }
}
