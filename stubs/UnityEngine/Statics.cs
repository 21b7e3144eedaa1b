// A plain stand-in for the Unity engine, not the engine: time, chance, the log, the devices, the GUI,
// the scenes, the UI components and the editor's play switch, only what the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);

        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogWarning(object message) => Console.WriteLine(message);
    }

    public static class Input
    {
        public static HashSet<KeyCode> held = new HashSet<KeyCode>();
        public static bool mouseDown;
        public static Vector3 mousePosition;

        public static bool GetKey(KeyCode key) => held.Contains(key);

        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
    }

    public static class GUI
    {
        public static List<string> draws = new List<string>();

        public static void Label(Rect position, string text) => draws.Add("label " + position + text);

        public static void DrawTexture(Rect position, Texture image) => draws.Add("texture " + position + " " + image.name + " alpha 1");

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect, Color color, float borderWidth, float borderRadius)
        {
            draws.Add("texture " + position + " " + image.name + " alpha " + color.a);
        }
    }

    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }

    public class HideInInspectorAttribute : Attribute
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.Load(sceneName);

        public static void LoadScene(int sceneBuildIndex) => Engine.Load(Engine.scenes[sceneBuildIndex]);

        public static Scene GetActiveScene() => new Scene { name = Engine.scene };
    }
}

namespace UnityEngine.UI
{
    public class Button : Component
    {
    }

    public class Text : Component
    {
    }
}

namespace UnityEngine.Audio
{
}

namespace UnityEditor
{
    public static class EditorApplication
    {
        public static bool isPlaying = true;
    }
}
