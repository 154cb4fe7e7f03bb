// Stand-in for the Unity engine: its value types and static services (GUI, input, screen, time,
// saved settings, level loading), with only the members that the scripts and the example use.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public override string ToString() { return $"({x:0.##}, {y:0.##}, {z:0.##})"; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    // Only scaling and moving in x and y: the GUI's matrix needs no more.
    public struct Matrix4x4
    {
        public float m00, m03, m11, m13;
        public static Matrix4x4 identity { get { return new Matrix4x4 { m00 = 1, m11 = 1 }; } }
        public static Matrix4x4 Scale(Vector3 v) { return new Matrix4x4 { m00 = v.x, m11 = v.y }; }
    }

    public static class Mathf
    {
        public static float Clamp01(float value) { return value < 0 ? 0 : value > 1 ? 1 : value; }
    }

    public static class GUI
    {
        public static Matrix4x4 matrix = Matrix4x4.identity;
        public static Color color = new Color(1, 1, 1, 1);
        public static GUISkin skin;
        public static int depth;

        public static bool Button(Rect position, string text)
        {
            Engine.Draw("button \"" + text + "\"", position);
            var s = Engine.OnScreen(position);
            var c = Engine.click;
            if (c == null || c.Value.x < s.x || c.Value.x > s.x + s.width || c.Value.y < s.y || c.Value.y > s.y + s.height) return false;
            Engine.click = null;
            return true;
        }

        public static bool Button(Rect position, Texture image) { return Button(position, image.name); }

        public static void DrawTexture(Rect position, Texture image) { Engine.Draw("texture " + image.name, position); }
    }

    public static class GUIUtility
    {
        public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint)
        {
            var m = GUI.matrix;
            GUI.matrix = new Matrix4x4 { m00 = m.m00 * scale.x, m11 = m.m11 * scale.y,
                m03 = (m.m03 - pivotPoint.x) * scale.x + pivotPoint.x, m13 = (m.m13 - pivotPoint.y) * scale.y + pivotPoint.y };
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        public static int touchCount { get { return Engine.touches.Count; } }
        public static Touch GetTouch(int index) { return Engine.touches[index]; }
        public static bool GetKeyDown(string name) { return Engine.key == name; }
    }

    /// <summary>
    /// These can be set here, but in Unity Screen.width and Screen.height are read-only.
    /// </summary>
    public static class Screen { public static int width = 800, height = 480; }

    /// <summary>
    /// This can be set here because Engine.Step writes each frame's time into it, but Unity's
    /// Time.deltaTime is read-only.
    /// </summary>
    public static class Time { public static float deltaTime; }

    /// <summary>
    /// Values live only in memory for the life of the process, while Unity's PlayerPrefs are saved
    /// and kept between runs.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = new Dictionary<string, int>();
        public static void SetInt(string key, int value) { ints[key] = value; }
        public static int GetInt(string key) { return ints.GetValueOrDefault(key); }
    }

    public static class Application
    {
        public static string loadedLevelName;
        public static void LoadLevel(string name) { Engine.pending = name; }
    }
}
