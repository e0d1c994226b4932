// The scenes, built as the Unity editor holds them, with the names that the scripts look up.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// The names Load accepts, each with the method that fills the emptied scene; the same name
    /// becomes the active scene's name.
    /// </summary>
    static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>
    {
        ["turing"] = Turing,
        ["graph"] = Graph,
        ["fly"] = Fly,
    };

    // Opens the scene anew, with no key held and the mouse at 0, 0.
    public static bool Load(string scene)
    {
        // An unknown name returns false before anything changes, so the scene already open stays
        // as it was.
        if (!builders.TryGetValue(scene, out Action build))
        {
            return false;
        }
        // Player.Open empties the scene at once, so it must come before build, or the new objects
        // would be cleared with the old.
        Player.Open(scene);
        Input.Hold();
        Input.mousePosition = new Vector3();
        build();
        return true;
    }

    /// <summary>
    /// Gives the Needle script every object it refers to, all made here.
    /// </summary>
    static void Turing()
    {
        var tape = Add<shorttape_parent>("tape");
        var needle = Add<Needle>("Needle");
        needle.tape1 = Add<shorttape>("tape_tile").gameObject;
        needle.parent = tape.transform;
        needle.shortTparent = tape.gameObject;
        // Halttext and Stoptext start inactive, so Find cannot see them until something activates
        // them.
        needle.Halttext = Inactive("Halttext");
        needle.Stoptext = Inactive("Stoptext");
        // One material per slot of the Needle's statetext array, named by its index so show can
        // tell them apart; the StateText renderer starts on slot 0.
        for (int i = 0; i < needle.statetext.Length; i++)
        {
            needle.statetext[i] = new Material(Shader.Find("Standard")) { name = "state " + i };
        }
        var stateText = Add<MeshRenderer>("StateText");
        stateText.material = needle.statetext[0];
        needle.StateText = stateText.gameObject;
        needle.C1 = Add<TextMesh>("C1").gameObject;
        needle.CM = Add<TextMesh>("CM").gameObject;
        // Six buttons, BB1 to BB6, each told its own index.
        for (int i = 1; i <= 6; i++)
        {
            Add<BB>("BB" + i).index = i;
        }
        Add<Restart>("Restart");
        Add<Reset>("Reset");
        TopDownCamera<CameraA>();
        Add<LevelManager>("LevelManager");
    }

    static void Graph()
    {
        Add<button_draw>("draw button manager");
        // Six function buttons, f1 to f5 and f100, each given its number.
        foreach (int function in new[] { 1, 2, 3, 4, 5, 100 })
        {
            Add<button_Tdraw>("f" + function).function = function;
        }
        Add<button_erase>("erase");
        var dot = Add<moving_dot>("moving_dot_original");
        dot.init_x = -1f;
        dot.end_x = 5f;
        dot.speed = 0.1f;
        var mask = Add<moving_dot_mask>("moving_dot_mask");
        mask.original = dot.gameObject;
        mask.parent = new GameObject("moving_dots").transform;
        var marking = Add<marker>("moving_dot_marker_original");
        marking.parent = new GameObject("markers").transform;
        marking.original_x = Add<marker_clonecheck>("marker_x").gameObject;
        marking.original_y = Add<marker_clonecheck>("marker_y").gameObject;
        marking.original_t = Add<marker_clonecheck>("marker_t").gameObject;
        marking.original_xy = Add<marker_clonecheck>("marker_xy").gameObject;
        marking.original_xt = Add<marker_clonecheck>("marker_xt").gameObject;
        marking.original_yt = Add<marker_clonecheck>("marker_yt").gameObject;
        TopDownCamera<Camera2D>();
        Add<LevelManager>("LevelManager");
    }

    /// <summary>
    /// Builds the flight scene: a camera whose Camera3D script is handed that camera, a quad with a
    /// mesh filter and renderer, and the level manager.
    /// </summary>
    static void Fly()
    {
        var camera = Add<Camera>("Main Camera");
        camera.gameObject.AddComponent<Camera3D>().Cam = camera;
        var quad = new GameObject("Quad");
        quad.AddComponent<MeshFilter>();
        quad.AddComponent<MeshRenderer>();
        // Set as Unity's inspector sets a [SerializeField] field: a blank placeholder for the art.
        typeof(MeshCreator).GetField("m_texture", BindingFlags.Instance | BindingFlags.NonPublic)
            .SetValue(quad.AddComponent<MeshCreator>(), new Texture { name = "blank" });
        Add<LevelManager>("LevelManager");
    }

    /// <summary>
    /// Puts a camera carrying script T 10 units above the origin.
    /// </summary>
    static void TopDownCamera<T>() where T : Component
    {
        var camera = Add<Camera>("Main Camera");
        camera.gameObject.AddComponent<T>();
        camera.transform.position = new Vector3(0f, 10f, 0f);
    }

    /// <summary>
    /// The new object joins the scene as it is constructed, and AddComponent runs the component's
    /// Awake before returning it.
    /// </summary>
    static T Add<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }

    static GameObject Inactive(string name)
    {
        var obj = new GameObject(name);
        obj.SetActive(false);
        return obj;
    }
}
