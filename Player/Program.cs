// The start: a console program that does the Unity engine's host part, which is not on this
// machine. It builds the game's scenes in code (art and clips are blank placeholders named after
// the field they fill), loads "mainmenu" and runs one command a line from standard input.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Start runs once before any input, then one command is run per line until a script calls
    /// Application.Quit, which sets Engine.Quit, or standard input ends.
    /// </summary>
    public static void Main()
    {
        Start();
        string line;
        while (!Engine.Quit && (line = Console.ReadLine()) != null) Run(line);
    }

    // Registers the scenes in build order and loads the main menu, with fresh prefs.
    public static void Start()
    {
        Engine.Reset();
        Engine.Register("mainmenu", MainMenu);
        // Build order sets the indexes that Application.loadedLevel and LoadLevel(int) use:
        // mainmenu is 0, M1 to M8 are 1 to 8, L1 to L8 are 9 to 16 and Game is 17. Every M scene
        // builds the same MissionSelection object.
        for (int i = 1; i <= 8; i++) Engine.Register("M" + i, () => Selection<MissionSelection>("MissionSelection"));
        for (int i = 1; i <= 8; i++) Engine.Register("L" + i, () => Selection<LevelSelection>("LevelSelection"));
        Engine.Register("Game", Game);
        Engine.Load("mainmenu");
    }

    public static void Run(string line)
    {
        // Empty words are dropped, so a blank line has no first word and falls to case null.
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Numbers are read in the invariant culture, so 0.5 always takes a point. A missing or
        // non-numeric word throws, and the catch below reports it as a bad command.
        float F(int i) => float.Parse(w[i], CultureInfo.InvariantCulture);
        try
        {
            switch (w.FirstOrDefault())
            {
                case null: break;
                case "click": Engine.Frame(click: new Vector3(F(1), F(2), 0)); break;
                case "touch":
                    // touch phase x y [dx dy]: the phase name ignores case. The drag is set only
                    // when both dx and dy are given (six words), and otherwise stays zero.
                    var touch = new Touch { phase = Enum.Parse<TouchPhase>(w[1], true), position = new Vector2(F(2), F(3)) };
                    if (w.Length > 5) touch.deltaPosition = new Vector2(F(4), F(5));
                    Engine.Frame(touches: new[] { touch });
                    break;
                case "key": Engine.Frame(key: Enum.Parse<KeyCode>(w[1], true)); break;
                // wait s steps round(s / Step) frames, so wait 0.5 is 30 frames and wait 0.01
                // rounds to 1. It stops early once a script quits.
                case "wait": for (int n = (int)Math.Round(F(1) / Engine.Step); n > 0 && !Engine.Quit; n--) Engine.Frame(); break;
                // send object method [n] calls the method on every script of the first object with
                // that name, with n as a boxed int or null. An unknown name makes First throw,
                // which is reported as a bad command.
                case "send": Engine.Objects.First(g => g.name == w[1]).SendMessage(w[2], w.Length > 3 ? int.Parse(w[3]) : null); break;
                case "look": Look(); break;
                default: Engine.Report.WriteLine("unknown command: " + w[0]); break;
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException || e is InvalidOperationException)
        {
            Engine.Report.WriteLine("bad command: " + line);
        }
    }

    /// <summary>
    /// Draws is cleared only when a frame's OnGUI pass starts, so it lists the latest GUI drawn,
    /// even one from a scene loaded since. A skybox that is not set prints blank.
    /// </summary>
    static void Look()
    {
        var r = Engine.Report;
        r.WriteLine("scene " + Engine.SceneName + ", skybox " + RenderSettings.skybox?.name + ", fog " + RenderSettings.fog);
        foreach (var d in Engine.Draws) r.WriteLine("  " + d);
        foreach (var g in Engine.Objects)
        {
            var cam = g.GetComponent<Camera>();
            var gui = g.GetComponent<GUITexture>();
            r.WriteLine("  " + g.name + " [" + g.tag + "] at " + g.transform.position + " facing " + g.transform.forward
                + (cam != null ? " fov " + cam.fieldOfView : "") + (gui != null ? " button " + gui.pixelInset : ""));
        }
    }

    static void MainMenu()
    {
        var menu = Obj("Main_Menu", Vector3.zero);
        Add<Main_Menu>(menu);
        // Add has already filled Main_Menu's empty clip fields, so this source gets whatever
        // heliCoper holds, by default a clip named heliCoper.
        Add<AudioSource>(menu).clip = menu.GetComponent<Main_Menu>().heliCoper;
        var sound = Obj("Sound", Vector3.zero, "Sound");
        Add<Sound>(sound);
        Add<AudioSource>(sound).clip = new AudioClip { name = "background" };
        Add<Camera>(Obj("Camera", new Vector3(0, 1, 0), "Player"));
        Helicopter();
        Add<MenuMarine_Parashute>(Marine("Marine 1", new Vector3(-5, 20, 25), new Vector3(-5, 0.5f, 25), "Untagged", out var land1)).target1 = land1;
        Add<MenuMarine_Parashute>(Marine("Marine 2", new Vector3(5, 20, 30), new Vector3(5, 0.5f, 30), "Untagged", out var land2)).target1 = land2;
    }

    /// <summary>
    /// AudioSource.clip is an empty public field, so Add gives this source a clip named clip.
    /// </summary>
    static void Selection<T>(string name) where T : MonoBehaviour, new()
    {
        var g = Obj(name, Vector3.zero);
        Add<T>(g);
        Add<AudioSource>(g);
    }

    static void Game()
    {
        var player = Obj("Player", new Vector3(0, 1, 0), "Player");
        var input = Add<FPSInputController>(player);
        Add<FPSController>(player);
        Add<GunHanddle>(player);
        Add<Camera>(player);
        Add<AudioSource>(player);
        // This sphere contains the start of the ray, so Physics.Raycast passes over it when
        // GunHanddle shoots.
        Add<SphereCollider>(player).radius = 1;
        input.btn_GUITexture = Add<GUITexture>(player);
        // The button covers x 820 to 980 and y 580 to 740, so click 900 650 hits it and sends
        // OnMouseUp to the player's scripts.
        input.btn_GUITexture.pixelInset = new Rect(820, 580, 160, 160);
        Add<EnemyCounter>(Obj("EnemyCounter", Vector3.zero));
        Add<SkyBoxChange>(Obj("SkyBoxChange", Vector3.zero));
        var sounds = Obj("MissionSounds", Vector3.zero);
        Add<MissionSounds>(sounds);
        Add<AudioSource>(sounds).clip = new AudioClip { name = "music" };
        // The sphere's top is at y 0. A marine at y 0.5 with radius 1 is 1000.5 from its centre,
        // which is within 1001, so the marine gets OnCollisionEnter.
        Add<SphereCollider>(Obj("Ground", new Vector3(0, -1000, 0), "Ground")).radius = 1000;
        var blood = Obj("Blood", Vector3.zero);
        Add<destoryTime>(blood).destroyTime = 1;
        Engine.MakePrefab(blood);
        // One marine lands straight ahead of the player, the other needs aiming 45 degrees right.
        var ahead = Add<Marine_Parashute>(Marine("Marine 1", new Vector3(0, 20, 20), new Vector3(0, 0.5f, 20), "Enemy", out var land1));
        ahead.target1 = land1;
        ahead.blood = blood;
        var right = Add<Marine_Parashute>(Marine("Marine 2", new Vector3(15, 20, 15), new Vector3(15, 0.5f, 15), "Enemy", out var land2));
        right.target1 = land2;
        right.blood = blood;
        Helicopter();
        var boat = Add<MoveBoats>(Obj("Boat", new Vector3(0, 0, 60)));
        boat.moveSpeed = 5;
        boat.target1 = Obj("Boat waypoint 1", new Vector3(20, 0, 60)).transform;
        boat.target2 = Obj("Boat waypoint 2", new Vector3(20, 0, 100)).transform;
        boat.target3 = Obj("Boat waypoint 3", new Vector3(-20, 0, 100)).transform;
        boat.target4 = Obj("Boat waypoint 4", new Vector3(-20, 0, 60)).transform;
    }

    static void Helicopter()
    {
        var heli = Add<HeliCopterMovement>(Obj("Helicopter", new Vector3(0, 30, -50)));
        heli.moveSpeed = 10;
        heli.target1 = Obj("Helicopter waypoint 1", new Vector3(0, 30, 0)).transform;
        heli.target2 = Obj("Helicopter waypoint 2", new Vector3(0, 30, 60)).transform;
    }

    // A parachuting marine: collider, rigidbody, animation, three children with the parachute at index 2.
    static GameObject Marine(string name, Vector3 from, Vector3 to, string tag, out GameObject landing)
    {
        var m = Obj(name, from, tag);
        Add<SphereCollider>(m).radius = 1;
        Add<Rigidbody>(m);
        Add<Animation>(m);
        // Setting the parent keeps the position, so every part sits at the drop point and follows
        // the marine. Children are indexed 0, 1 and 2 in the order they are made here.
        foreach (var part in new[] { "body", "gun", "parachute" }) Obj(name + " " + part, from).transform.parent = m.transform;
        landing = Obj(name + " landing point", to);
        return m;
    }

    static GameObject Obj(string name, Vector3 position, string tag = "Untagged")
    {
        var g = new GameObject(name) { tag = tag };
        g.transform.position = position;
        return g;
    }

    // Adds the component and fills its empty art, style and clip fields with placeholders named after the field.
    static T Add<T>(GameObject g) where T : Component, new()
    {
        var c = g.AddComponent<T>();
        // Only null fields are filled, so values the script sets itself are kept.
        foreach (var f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(c) == null))
        {
            var t = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
            // Components, GameObject references and plain types are skipped and left null. Only
            // GUIStyle and engine art such as clips, textures, materials and fonts are made.
            if (t != typeof(GUIStyle) && (!typeof(UnityEngine.Object).IsAssignableFrom(t) || typeof(Component).IsAssignableFrom(t) || t == typeof(GameObject))) continue;
            object Art(string name)
            {
                if (t == typeof(GUIStyle)) return new GUIStyle { name = name };
                var art = (UnityEngine.Object)Activator.CreateInstance(t);
                art.name = name;
                return art;
            }
            if (!f.FieldType.IsArray) { f.SetValue(c, Art(f.Name)); continue; }
            // An array field gets two items named after it: a field skins gets skins0 and skins1.
            var array = Array.CreateInstance(t, 2);
            for (int i = 0; i < 2; i++) array.SetValue(Art(f.Name + i), i);
            f.SetValue(c, array);
        }
        return c;
    }
}
