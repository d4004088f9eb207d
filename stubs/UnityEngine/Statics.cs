// Stand-in for the Unity engine's static services (the engine is the host and is not on this
// machine). Only the members that the game's scripts call are here; the host's side is Engine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode { Escape }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }
    public enum AndroidActivityIndicatorStyle { Large }

    public struct Touch { public TouchPhase phase; public Vector2 position, deltaPosition; }

    public static class Application
    {
        public static int targetFrameRate;
        /// <summary>
        /// The platform is fixed here, as are Screen's 1024 by 768.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static int loadedLevel => Engine.scenes.FindIndex(s => s.name == Engine.SceneName);
        /// <summary>
        /// An unregistered name throws when the load runs at the end of the frame, while Unity logs
        /// an error and stays in the scene.
        /// </summary>
        public static void LoadLevel(string name) => Engine.pendingLoad = name;
        public static void LoadLevel(int index) => Engine.pendingLoad = Engine.scenes[index].name;
        public static void OpenURL(string url) => Engine.Say("url " + url);
        public static void Quit() { Engine.Say("quit"); Engine.Quit = true; }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float time => (float)Engine.now;
    }

    public static class Screen
    {
        public static int width => 1024;
        public static int height => 768;
    }

    public static class Input
    {
        internal static Touch[] frameTouches = new Touch[0];
        internal static KeyCode? frameKey;
        public static Touch[] touches => frameTouches;
        public static int touchCount => frameTouches.Length;
        /// <summary>
        /// Only one key per frame can be down here.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => frameKey == key;
    }

    public static class GUI
    {
        static Matrix4x4? current;
        internal static bool clickUsed;
        public static Matrix4x4 matrix { get => current ?? Matrix4x4.identity; set => current = value; }

        static Rect OnScreen(Rect r)
        {
            Vector3 a = matrix.MultiplyPoint(new Vector3(r.x, r.y, 0)), b = matrix.MultiplyPoint(new Vector3(r.x + r.width, r.y + r.height, 0));
            return new Rect(a.x, a.y, b.x - a.x, b.y - a.y);
        }
        static void Draw(string kind, string name, string text, Rect r) =>
            Engine.Draws.Add(kind + " " + name + (string.IsNullOrEmpty(text) ? "" : " \"" + text.Replace("\n", "\\n") + "\"") + " " + OnScreen(r));

        public static void DrawTexture(Rect position, Texture image) => Draw("texture", image?.name, null, position);
        public static void Label(Rect position, string text, GUIStyle style) => Draw("label", style?.name, text, position);

        // The click of the frame, mapped through the inverse matrix; the first button holding it uses it up.
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Draw("button", style?.name, text, position);
            if (clickUsed || Engine.click == null || !position.Contains(matrix.inverse.MultiplyPoint(Engine.click.Value))) return false;
            clickUsed = true;
            return true;
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Only ints are kept, in memory for this run, while Unity keeps prefs on disk between
        /// runs.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.TryGetValue(key, out int v) ? v : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Physics
    {
        // The nearest sphere that the ray enters; one that it starts in is passed over.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            Vector3 d = direction / direction.magnitude;
            float best = maxDistance;
            foreach (var s in Engine.Live<SphereCollider>())
            {
                Vector3 oc = s.transform.position - origin;
                float r2 = s.radius * s.radius, tca = Vector3.Dot(oc, d), d2 = Vector3.Dot(oc, oc) - tca * tca;
                if (Vector3.Dot(oc, oc) <= r2 || tca < 0 || d2 > r2) continue;
                float t = tca - (float)Math.Sqrt(r2 - d2);
                if (t > best) continue;
                best = t;
                hitInfo = new RaycastHit { point = origin + d * t, distance = t, transform = s.transform, collider = s };
            }
            return hitInfo.collider != null;
        }
    }

    public static class Handheld
    {
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
        public static void StartActivityIndicator() => Engine.Say("activity indicator");
    }

    public static class RenderSettings
    {
        public static Material skybox;
        public static bool fog;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }
}
