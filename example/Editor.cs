// Does the Unity editor's part: build settings, scenes wired as in the Inspector, input and frames.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using static UnityEngine.MonoBehaviour;

public static class Editor
{
    /// <summary>
    /// Installs the three-scene build table (index 0 Menu, 1 Level01, 2 Credits) before handing the
    /// index to Engine.Load. The order matters because Engine.Load looks up and runs the builder
    /// stored at that index. Each builder creates its scene by constructing GameObjects and wiring
    /// their fields by hand.
    /// </summary>
    public static void Load(int buildIndex)
    {
        SceneManager.buildSettings = new (string, Action)[]
        {
            ("Menu", () => new GameObject().AddComponent<Launch>().gameObject.AddComponent<Quit>()),
            ("Level01", Level01),
            ("Credits", () => new GameObject().AddComponent<Quit>()),
        };
        Engine.Load(buildIndex);
    }

    /// <summary>
    /// A zero triggerWidth gives a solid box of default scale 1. A positive one gives a trigger
    /// scaled triggerWidth wide, 400 tall and 20 deep, so Box(-4, 20, 3) covers x from -5.5 to -2.5
    /// and z from 10 to 30. Every box sits at height 1.
    /// </summary>
    static GameObject Box(float x, float z, float triggerWidth = 0)
    {
        var box = new GameObject();
        box.transform.position = new(x, 1, z);
        box.AddComponent<Collider>().isTrigger = triggerWidth > 0;
        if (triggerWidth > 0)
            box.transform.localScale = new(triggerWidth, 400, 20);
        return box;
    }

    static void Level01()
    {
        // The floor is only a Transform with no Collider, so nothing touches it. Its scale of 15
        // by 500 is read by the moving obstacle through padlo.
        var floor = new GameObject().transform;
        floor.localScale = new(15, 1, 500);
        var player = Box(0, 0);
        var movement = player.AddComponent<JátékosMozgás>();
        movement.rb = player.AddComponent<Rigidbody>();
        player.AddComponent<PlayerCollision>().mozog = movement;
        var camera = new GameObject().AddComponent<PlayerFollow>();
        camera.player = player.transform;
        camera.distance = new(0, 2, -5);
        Box(0, 40).tag = "akadály";
        var obstacle = Box(0, 100).AddComponent<ObsticleMove>();
        obstacle.gameObject.tag = "akadály";
        obstacle.padlo = floor;
        obstacle.akadaly = obstacle.transform;
        obstacle.rb = obstacle.gameObject.AddComponent<Rigidbody>();
        Box(-4, 20, 3).AddComponent<JumpTrigger>();
        Box(4, 20, 3).AddComponent<FallTrigger>();
        Box(0, 200, 15).AddComponent<EndTrigger>();
        var panel = new GameObject().AddComponent<Complete>().gameObject;
        // Engine.All skips inactive objects, so FindObjectOfType<Complete> returns null and the
        // report shows "panel False" until something reactivates this object.
        panel.SetActive(false);
        new GameObject().AddComponent<GameManager>().UI1 = panel;
        var score = new GameObject().AddComponent<Score>();
        score.player = player.transform;
        score.score = score.gameObject.AddComponent<UnityEngine.UI.Text>();
    }

    public static void Main()
    {
        Load(0);
        string line;
        while (Application.isPlaying && (line = Console.ReadLine()) != null)
            Console.WriteLine(Type(line));
    }

    /// <summary>
    /// "start", "next" and "quit" call their method and run one frame. Any other line takes its
    /// last word as a frame count and holds the comma-separated names in its first word for those
    /// frames, so "a,w 5" holds a and w for five frames. A non-numeric last word leaves frames at
    /// 0, so no frame runs.
    /// </summary>
    public static string Type(string line)
    {
        var words = line.Split(' ');
        int frames = 1;
        if (line == "start")
            FindObjectOfType<Launch>()?.StartGame();
        else if (line == "next")
            FindObjectOfType<Complete>()?.LoadNextLevel();
        else if (line == "quit")
            FindObjectOfType<Quit>()?.Exit();
        else if (int.TryParse(words[^1], out frames))
            Input.keys.UnionWith(words[0].Split(','));
        for (int i = 0; i < frames; i++)
            Engine.Frame();
        // Keys are held only for the frames of this line.
        Input.keys.Clear();
        var score = FindObjectOfType<Score>();
        // Only Level01 builds a Score. When one exists, the report also lists positions, the score
        // text, and whether the completion panel is active.
        return SceneManager.GetActiveScene().name + (score == null ? "" : $" player {score.player.position} obstacle "
            + $"{FindObjectOfType<ObsticleMove>().transform.position} camera {FindObjectOfType<PlayerFollow>().transform.position} "
            + $"score {score.score.text} panel {FindObjectOfType<Complete>() != null}");
    }
}
