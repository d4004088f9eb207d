// Stand-in for the Unity engine's objects and components (the engine is the host and is not on
// this machine). Only the members that the game's scripts and the Player call are here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        static bool Alive(Object o) => (object)o != null && !o.destroyed;
        // As in the engine, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) => Alive(a) ? (object)a == b : !Alive(b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => base.Equals(o);
        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(Object obj) => Destroy(obj, 0);
        public static void Destroy(Object obj, float t) { if (Alive(obj)) Engine.destroys.Add((obj, Engine.now + t)); }
        public static Object FindObjectOfType(Type type) =>
            Engine.objects.SelectMany(g => g.components).FirstOrDefault(c => type.IsInstanceOfType(c) && Alive(c));

        // Copies the object and its components into the scene; the copy wakes as a new object does.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            // Only this object's own components are copied, and shallowly. Unity's Instantiate
            // also copies the children.
            foreach (var c in source.components.Where(c => !(c is Transform)))
            {
                var clone = (Component)c.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            Engine.Wake(copy);
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }
        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        /// <summary>
        /// A message that no script receives is silently ignored here, while Unity's default logs
        /// an error.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var b in components.OfType<MonoBehaviour>().ToList())
                Engine.Call(b, methodName, value);
        }
        public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
        /// <summary>
        /// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.objects.Where(g => g.tag == tag && !g.destroyed).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
        public AudioSource audio => GetComponent<AudioSource>();
        public Animation animation => GetComponent<Animation>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Camera camera => GetComponent<Camera>();
    }

    public class Transform : Component
    {
        Vector3 local;
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();
        /// <summary>
        /// This is always the world rotation. Unlike in Unity, children do not turn with their
        /// parent.
        /// </summary>
        public Quaternion rotation = Quaternion.identity;

        // Children follow their parent's position.
        public Vector3 position
        {
            get => parentTransform == null ? local : parentTransform.position + local;
            set => local = parentTransform == null ? value : value - parentTransform.position;
        }
        public Transform parent
        {
            get => parentTransform;
            set { var p = position; parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); position = p; }
        }
        public Vector3 forward => rotation * Vector3.forward;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
        internal IEnumerable<Transform> Children => children.ToList();
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;
        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine, null);
        public void StartCoroutine(string methodName) =>
            Engine.StartCoroutine(this, (IEnumerator)Engine.Call(this, methodName, null), methodName);
        public void StopCoroutine(string methodName) => Engine.coroutines.RemoveAll(c => c.owner == this && c.name == methodName);
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public void Play() => Engine.Say("play " + clip?.name);
        public void Stop() => Engine.Say("stop " + clip?.name);
        public void PlayOneShot(AudioClip clip) => Engine.Say("play " + clip?.name);
    }

    public class Animation : Component
    {
        /// <summary>
        /// This always reports success, while Unity returns false when the animation cannot be
        /// played.
        /// </summary>
        public bool Play(string animationName) => true;
    }

    public class Rigidbody : Component { }
    public class Camera : Component { public float fieldOfView = 60; }
    public class Collider : Component { }
    public class SphereCollider : Collider { public float radius = 0.5f; }

    public class GUITexture : Component
    {
        public Texture texture;
        public Rect pixelInset;
        public bool HitTest(Vector3 screenPosition) => pixelInset.Contains(screenPosition);
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Material : Object { }
    public class Font : Object { }
    public class AudioClip : Object { }
    public class GUIStyle { public string name; }

    public class Collision { public Collider collider; }
    public struct RaycastHit { public Vector3 point; public float distance; public Transform transform; public Collider collider; }
    public class WaitForSeconds { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
}
