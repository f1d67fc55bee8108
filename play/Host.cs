using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Does the engine's part for the game: loads a level by build index and makes what no script
/// finds by name itself, then hands on taps, drags and time, and shows what a player sees.
/// </summary>
public static class Host
{
    /// <summary>The level scripts in build order.</summary>
    static readonly Type[] levels = {
        typeof(main_menu), typeof(story_scene1), typeof(story_scene2), typeof(story_scene3), typeof(loading_scene),
        typeof(arm_scene), typeof(outer_cheast_making_scene), typeof(inner_cheast_making_scene), typeof(head_scene),
        typeof(leg_scene), typeof(combining_scene), typeof(computer_scene), typeof(truck_scene), typeof(final_scene),
        typeof(moving_scene)
    };

    const int dragSteps = 10;

    /// <summary>The laser's rest place in the chest and head scenes.</summary>
    static readonly Vector3 laserRest = new Vector3(2.604038f, 1.308263f, 0f);
    static readonly Vector3 laserAway = new Vector3(7f, laserRest.y, 0f);

    /// <summary>Loads the level and runs its first frame, so its scripts have started.</summary>
    public static void Load(int level)
    {
        Engine.levelBuilder = Build;
        Application.LoadLevel(level);
        Engine.Frame();
        Engine.Frame();
    }

    /// <summary>
    /// The level's script on an object of its name, and an object for each of its public
    /// GameObject fields; then what each level's scene holds that no script looks up.
    /// </summary>
    static void Build(int level)
    {
        var type = levels[level];
        var script = GameObject.Find(type.Name).AddComponent(type);
        foreach (var field in type.GetFields())
            if (field.FieldType == typeof(GameObject))
                field.SetValue(script, GameObject.Find(field.Name));
        if (level == 0)
            Path("path1", new Vector3(0f, 6f, 0f), new Vector3(0f, 1.5f, 0f));
        if (type.GetField("wire_scene") != null)
            WireView();
        if (level == 5)
        {
            GameObject.Find("chip_board").AddComponent<Drag>();
            Place("rect1", -1.85f, -0.8f);
        }
        if (level == 7 || level == 8)
        {
            GameObject.Find("lazer").AddComponent<CollisionScript>();
            Path("path1", laserAway, laserRest);
            Path("path2", laserRest, laserAway);
            if (level == 7)
                Path("path3", laserRest, laserAway);
        }
        if (level == 11)
            GameObject.Find("wire1").AddComponent<Drag>();
        if (level == 12)
        {
            for (int i = 1; i <= 5; i++)
            {
                var robot = Place("robot" + i, 3.91f + 1.2f * (i - 1), -1f);
                robot.transform.tag = "robots";
                robot.AddComponent<Drag>();
            }
            var truck = Place("truck", -3f, 0f);
            truck.AddComponent<BoxCollider2D>();
            truck.AddComponent<CollisionScript>();
        }
    }

    /// <summary>
    /// The wire puzzle under the wire_scene object: wire ends Rect1, Rect3 and Rect5 on the left,
    /// their terminals Rect2, Rect4 and Rect6 on the right, and the cover button.
    /// </summary>
    static void WireView()
    {
        var view = GameObject.Find("wire_scene");
        var wires = GameObject.Find("WireScene");
        wires.transform.parent = view.transform;
        var puzzle = wires.AddComponent<WireScene>();
        puzzle.main_scene = GameObject.Find("main_scene");
        puzzle.wire_scene = view;
        for (int i = 1; i <= 6; i++)
        {
            var rect = Place("Rect" + i, i % 2 == 1 ? -3f : 3f, 1 - (i - 1) / 2);
            rect.transform.parent = view.transform;
            if (i % 2 == 1)
                rect.AddComponent<Drag1>();
        }
        var cover = GameObject.Find("coverbtn");
        cover.transform.parent = view.transform;
        var button = cover.AddComponent<tk2dButton>();
        button.targetObject = wires;
        button.messageName = "coverButtonAction";
    }

    static GameObject Place(string name, float x, float y)
    {
        var placed = GameObject.Find(name);
        placed.transform.position = new Vector3(x, y, 0f);
        return placed;
    }

    static void Path(string name, params Vector3[] nodes)
    {
        var path = GameObject.Find(name).AddComponent<iTweenPath>();
        path.pathName = name;
        path.nodes = nodes;
    }

    static GameObject Find(string name)
    {
        var found = GameObject.Find(name);
        if (found == null)
            Console.WriteLine(name + ": not found (destroyed or inactive)");
        return found;
    }

    /// <summary>
    /// A click on the object's button. A button whose target isn't set sends the object's name to
    /// the level's script.
    /// </summary>
    public static void Tap(string name)
    {
        var target = Find(name);
        if (target == null)
            return;
        var button = target.GetComponent<tk2dButton>();
        if (button == null)
        {
            Console.WriteLine(name + ": no button");
            return;
        }
        if (button.targetObject == null)
        {
            button.targetObject = GameObject.Find(levels[Application.loadedLevel].Name);
            button.messageName = name;
        }
        button.Click();
        Engine.Frame();
        Started();
    }

    /// <summary>
    /// The mouse pressed on the object at its position, moved to world x, y in steps of a frame
    /// each, and released.
    /// </summary>
    public static void Drag(string name, float x, float y)
    {
        var target = Find(name);
        if (target == null)
            return;
        var from = target.transform.position;
        Input.mousePosition = from;
        target.SendMessage("OnMouseDown");
        Engine.Frame();
        for (int i = 1; i <= dragSteps; i++)
        {
            Input.mousePosition = new Vector3(from.x + (x - from.x) * i / dragSteps, from.y + (y - from.y) * i / dragSteps, 0f);
            Engine.MouseDrag(target);
            Engine.Frame();
        }
        target.SendMessage("OnMouseUp");
        Engine.Frame();
        Started();
    }

    public static void Wait(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / Engine.frameTime); i++)
            Engine.Frame();
        Started();
    }

    /// <summary>
    /// One frame more when the last one loaded a level, so that its scripts have started before
    /// the next command, as in the engine.
    /// </summary>
    static void Started()
    {
        if (Engine.levelLoaded)
            Engine.Frame();
    }

    public static string Show(string name)
    {
        var found = GameObject.Find(name);
        if (found == null)
            return name + ": not found (destroyed or inactive)";
        var place = found.transform;
        var button = found.GetComponent<tk2dButton>();
        return string.Format(CultureInfo.InvariantCulture,
            "{0}: active, position ({1:0.##}, {2:0.##}), rotation {3:0.##}, scale ({4:0.##}, {5:0.##}), alpha {6:0.##}, button {7}, sound {8}, particles {9}, animation {10}",
            name, place.position.x, place.position.y, place.eulerAngles.z, place.localScale.x, place.localScale.y,
            found.GetComponent<tk2dSprite>().color.a, button == null ? "none" : button.enabled ? "on" : "off",
            Plays(found.GetComponent<AudioSource>().isPlaying), Plays(found.GetComponent<ParticleSystem>().isPlaying),
            Plays(found.GetComponent<tk2dSpriteAnimator>().Playing));
    }

    static string Plays(bool playing)
    {
        return playing ? "playing" : "stopped";
    }

    /// <summary>One line of input: tap NAME, drag NAME X Y, wait SECONDS or show NAME.</summary>
    public static void Command(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float x = 0f, y = 0f;
        if (words.Length == 2 && words[0] == "tap")
            Tap(words[1]);
        else if (words.Length == 4 && words[0] == "drag" && Number(words[2], out x) && Number(words[3], out y))
            Drag(words[1], x, y);
        else if (words.Length == 2 && words[0] == "wait" && Number(words[1], out x))
            Wait(x);
        else if (words.Length == 2 && words[0] == "show")
            Console.WriteLine(Show(words[1]));
        else
            Console.WriteLine("can't read: " + line);
    }

    static bool Number(string word, out float value)
    {
        return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
    }
}
