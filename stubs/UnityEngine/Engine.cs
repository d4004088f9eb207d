// Stand-in for the Unity engine's player loop and scene loading (the engine is the host and is not
// on this machine). This is the host's side that the Player drives: it registers scenes, runs
// frames with their input and writes what a player would see or hear as report lines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float Step = 1 / 60f;
        public static TextWriter Report = Console.Out;
        public static bool Quit;
        public static string SceneName { get; private set; }
        public static readonly List<string> Draws = new List<string>();
        public static IEnumerable<GameObject> Objects => objects.ToList();

        internal static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        internal static List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(Object obj, double at)> destroys = new List<(Object, double)>();
        internal static readonly List<Routine> coroutines = new List<Routine>();
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        internal static string pendingLoad;
        internal static Vector3? click;
        static int frame;
        internal static double now; // scaled seconds, kept in double so that waits end on time

        internal class Routine { public MonoBehaviour owner; public IEnumerator body; public string name; public double resumeAt; public int frame; }

        public static void Reset()
        {
            scenes.Clear(); objects.Clear(); destroys.Clear(); coroutines.Clear(); touching.Clear(); Draws.Clear();
            pendingLoad = null; Quit = false; Time.timeScale = 1;
            PlayerPrefs.DeleteAll();
        }
        public static void Register(string name, Action build) => scenes.Add((name, build));
        public static void Load(string name) { pendingLoad = name; LoadPending(); }
        // A prefab stays out of the scene: no messages, no tag look-ups, only copies of it play.
        public static void MakePrefab(GameObject prefab) => objects.Remove(prefab);

        public static void Frame(Vector3? click = null, Touch[] touches = null, KeyCode? key = null)
        {
            frame++;
            // Every frame lasts exactly Step in scaled time, while Unity's deltaTime follows the
            // real frame time.
            Time.deltaTime = Step * Time.timeScale;
            now += Time.deltaTime;
            Engine.click = click;
            Input.frameTouches = touches ?? new Touch[0];
            Input.frameKey = key;
            var behaviours = Live<MonoBehaviour>().ToList();
            foreach (var b in behaviours.Where(b => !b.started)) { b.started = true; Call(b, "Start", null); }
            Collisions();
            // A click sends only OnMouseUp, and only to GUITexture objects. Unity needs a press
            // first and also sends these mouse messages to colliders.
            if (click != null)
                foreach (var g in Live<GUITexture>().Where(g => g.HitTest(click.Value)).ToList()) g.SendMessage("OnMouseUp");
            foreach (var b in behaviours.Where(b => !b.destroyed)) Call(b, "Update", null);
            foreach (var r in coroutines.ToList())
                if (coroutines.Contains(r) && r.frame < frame && now >= r.resumeAt && !Advance(r)) coroutines.Remove(r);
            Draws.Clear();
            GUI.clickUsed = false;
            foreach (var b in behaviours.Where(b => !b.destroyed)) Call(b, "OnGUI", null);
            foreach (var d in destroys.Where(d => d.at <= now).ToList()) { destroys.Remove(d); Remove(d.obj); }
            LoadPending();
            Engine.click = null; Input.frameTouches = new Touch[0]; Input.frameKey = null;
        }

        static void LoadPending()
        {
            if (pendingLoad == null) return;
            string name = pendingLoad;
            pendingLoad = null;
            foreach (var g in objects) Mark(g);
            objects = new List<GameObject>();
            destroys.Clear(); coroutines.Clear(); touching.Clear();
            SceneName = name;
            Say("scene " + name);
            scenes.First(s => s.name == name).build();
            foreach (var g in objects.ToList()) Wake(g);
        }

        internal static void Wake(GameObject g)
        {
            foreach (var b in g.components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList()) { b.awoken = true; Call(b, "Awake", null); }
        }

        internal static IEnumerable<T> Live<T>() where T : Component =>
            objects.Where(g => !g.destroyed).SelectMany(g => g.components).OfType<T>().Where(c => !c.destroyed);

        static void Collisions()
        {
            var colliders = Live<SphereCollider>().ToList();
            // Only sphere colliders touch here, and a pair is reported only to the side with a
            // Rigidbody. Unity sends OnCollisionEnter to both objects and also has OnCollisionStay
            // and OnCollisionExit.
            foreach (var a in colliders.Where(a => a.GetComponent<Rigidbody>() != null))
                foreach (var b in colliders.Where(b => b.gameObject != a.gameObject))
                {
                    if ((a.transform.position - b.transform.position).magnitude > a.radius + b.radius) touching.Remove((a, b));
                    else if (touching.Add((a, b))) a.SendMessage("OnCollisionEnter", new Collision { collider = b });
                }
        }

        static void Mark(GameObject g)
        {
            g.destroyed = true;
            foreach (var c in g.components) c.destroyed = true;
            foreach (var child in g.transform.Children) Mark(child.gameObject);
        }

        static void Remove(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject g)
            {
                Mark(g);
                g.transform.parent = null;
                objects.RemoveAll(o => o.destroyed);
            }
            else if (obj is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
            coroutines.RemoveAll(r => r.owner.destroyed);
        }

        internal static void Say(string line) => Report.WriteLine(line);

        // Script messages are found by name, public or private; an exception is reported and the frame goes on.
        internal static object Call(MonoBehaviour b, string methodName, object value)
        {
            var m = b.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return null;
            try { return m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { value }); }
            catch (TargetInvocationException e) { Say("exception in " + b.GetType().Name + "." + methodName + ": " + e.InnerException.Message); return null; }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body, string name)
        {
            var r = new Routine { owner = owner, body = body, name = name };
            if (body != null && Advance(r)) coroutines.Add(r);
        }

        // Runs a coroutine to its next yield; WaitForSeconds counts scaled time.
        static bool Advance(Routine r)
        {
            try { if (!r.body.MoveNext()) return false; }
            catch (Exception e) { Say("exception in " + r.owner.GetType().Name + " coroutine: " + e.Message); return false; }
            r.resumeAt = now + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
            r.frame = frame;
            return true;
        }
    }
}
