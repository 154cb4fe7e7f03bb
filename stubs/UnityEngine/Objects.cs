// Stand-in for the Unity engine: its objects and components, with only the members that the
// scripts and the example use. Art and sounds are blank objects with a name.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object { public string name; }

    public class GameObject : Object
    {
        public bool active = true;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            Engine.Call(c, "Awake");
            return c;
        }

        /// <summary>
        /// This stub also finds inactive objects, while Unity's GameObject.Find returns only active
        /// ones.
        /// </summary>
        public static GameObject Find(string name) { return Engine.objects.Find(o => o.name == name); }

        public T GetComponent<T>() where T : Component { return (T)components.Find(c => c is T); }

        /// <summary>
        /// Only this object's own flag changes, because objects here have no children; Unity also
        /// sets every child.
        /// </summary>
        public void SetActiveRecursively(bool state)
        {
            if (active == state) return;
            active = state;
            Engine.Say((state ? "shown " : "hidden ") + name);
        }

        public Transform transform { get { return GetComponent<Transform>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public AudioSource audio { get { return gameObject.audio; } }
        public Animation animation { get { return gameObject.animation; } }
        public Collider collider { get { return gameObject.collider; } }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        /// <summary>
        /// Returns nothing here, whereas Unity returns a Coroutine.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) { Engine.Start(this, routine); }
        public static void print(object message) { Engine.Say(message.ToString()); }
    }

    public class WaitForSeconds
    {
        public float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class Collider : Component
    {
        bool on = true;
        public bool enabled
        {
            get { return on; }
            set { if (on != value) Engine.Say("collider of " + gameObject.name + (value ? " on" : " off")); on = value; }
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip) { Engine.Say("sound " + clip.name); }
    }

    public class AnimationClip : Object { }

    public class AnimationState { public float speed = 1; }

    public class Animation : Component
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;
        public void AddClip(AnimationClip clip, string newName) { states[newName] = new AnimationState(); }
        public AnimationState this[string name] { get { return states.GetValueOrDefault(name); } }
        public void CrossFade(string name, float fadeLength)
        {
            if (playing == name || !states.ContainsKey(name)) return;
            playing = name;
            Engine.Say("animation " + name + " on " + gameObject.name);
        }
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class GUISkin : Object { }

    public class GUITexture : Component
    {
        public Rect pixelInset;
        public bool HitTest(Vector3 screenPosition)
        {
            float x = transform.position.x * Screen.width + pixelInset.x, y = transform.position.y * Screen.height + pixelInset.y;
            return screenPosition.x >= x && screenPosition.x <= x + pixelInset.width && screenPosition.y >= y && screenPosition.y <= y + pixelInset.height;
        }
    }
}
