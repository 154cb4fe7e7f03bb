// Stand-in for the Unity engine: the part that plays the engine. It holds the scene, steps frames
// (Start, Update, coroutines, OnGUI), takes the input for the next frame and loads scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        class Routine { public MonoBehaviour owner; public IEnumerator steps; public double until; }

        public static Action<string> Scenes;
        public static List<GameObject> objects = new List<GameObject>();
        public static List<string> Heard = new List<string>();
        public static List<string> Drawn = new List<string>();
        internal static List<Touch> touches = new List<Touch>();
        internal static string key;
        internal static Vector2? click;
        internal static string pending;
        static List<Routine> routines = new List<Routine>();
        static List<(int depth, string what)> drawing = new List<(int, string)>();
        static double now;

        public static void Say(string line) { Heard.Add(line); Console.WriteLine(line); }

        public static void Touch(float x, float y) { touches.Add(new Touch { position = new Vector2(x, y), phase = TouchPhase.Began }); }
        public static void Lift() { for (int i = 0; i < touches.Count; i++) touches[i] = new Touch { position = touches[i].position, phase = TouchPhase.Ended }; }
        public static void Key(string name) { key = name; }
        public static void Click(float x, float y) { click = new Vector2(x, y); }

        public static void Load(string name)
        {
            objects.Clear(); routines.Clear(); pending = null;
            Application.loadedLevelName = name;
            Say("level " + name + " loaded");
            Scenes(name);
        }

        public static void Step(float dt)
        {
            Time.deltaTime = dt;
            now += dt;
            var running = objects.Where(o => o.active).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var b in running.Where(b => !b.started)) { b.started = true; Call(b, "Start"); }
            foreach (var b in running) Call(b, "Update");
            foreach (var r in routines.ToList())
                if (r.owner.gameObject.active && now + 1e-4 >= r.until) Resume(r);
            drawing.Clear();
            foreach (var b in running)
            {
                GUI.matrix = Matrix4x4.identity; GUI.color = new Color(1, 1, 1, 1); GUI.skin = null; GUI.depth = 0;
                // Each behaviour's OnGUI runs once per step here, whereas Unity calls OnGUI
                // several times per frame, for layout, for repaint and for each input event.
                Call(b, "OnGUI");
            }
            Drawn = drawing.OrderByDescending(d => d.depth).Select(d => d.what).ToList();
            touches = touches.Where(t => t.phase != TouchPhase.Ended).Select(t => new Touch { position = t.position, phase = TouchPhase.Stationary }).ToList();
            key = null; click = null;
            if (pending != null) Load(pending);
        }

        internal static void Start(MonoBehaviour owner, IEnumerator steps) { Resume(new Routine { owner = owner, steps = steps }); }

        static void Resume(Routine r)
        {
            routines.Remove(r);
            if (!r.steps.MoveNext()) return;
            // A coroutine here may yield only WaitForSeconds; Unity also accepts null and other
            // yield instructions, which make this line throw.
            r.until = now + ((WaitForSeconds)r.steps.Current).seconds;
            routines.Add(r);
        }

        internal static void Call(Component b, string method) { b.GetType().GetMethod(method)?.Invoke(b, null); }

        internal static Rect OnScreen(Rect r)
        {
            var m = GUI.matrix;
            return new Rect(m.m00 * r.x + m.m03, m.m11 * r.y + m.m13, m.m00 * r.width, m.m11 * r.height);
        }

        internal static void Draw(string what, Rect r)
        {
            var s = OnScreen(r);
            drawing.Add((GUI.depth, $"{what} {s.x:0.#},{s.y:0.#},{s.width:0.#},{s.height:0.#} alpha {GUI.color.a:0.##}"));
        }
    }
}
