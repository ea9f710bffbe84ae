// Stand-in for the Unity engine's static services, value types, attributes and plain components:
// a plain replacement written from the scripts' calls, not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode { None, Space, Alpha1, Alpha2, Escape, R }

    public static class Input
    {
        /// <summary>True in the one frame after the key was pressed.</summary>
        public static bool GetKeyDown(KeyCode key) => StandIn.down.Contains(key);

        /// <summary>The same, for the key named as Unity names it ("escape").</summary>
        public static bool GetKeyDown(string name) => GetKeyDown(Enum.Parse<KeyCode>(name, true));
    }

    public static class Time
    {
        /// <summary>
        /// Always the fixed StandIn.frame_step, unlike Unity, where it is the measured, time-scaled
        /// length of the last frame.
        /// </summary>
        public static float deltaTime => StandIn.frame_step;
    }

    public static class Application
    {
        public static int targetFrameRate { get; set; } = -1;

        /// <summary>
        /// This only sets StandIn.quit_called and the program goes on, unlike a Unity player, which
        /// closes.
        /// </summary>
        public static void Quit() => StandIn.quit_called = true;
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; } = 1;
    }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
    }

    public static class Screen
    {
        public static Resolution currentResolution => StandIn.display;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live in memory and StandIn.Reset clears them, unlike Unity, which stores them
        /// between runs.
        /// </summary>
        public static void SetInt(string key, int value) => StandIn.prefs[key] = value;

        public static bool HasKey(string key) => StandIn.prefs.ContainsKey(key);

        public static void DeleteAll() => StandIn.prefs.Clear();
    }

    public static class Resources
    {
        /// <summary>The live objects of the type, in an array of that type.</summary>
        public static Object[] FindObjectsOfTypeAll(Type type)
        {
            Object[] found = StandIn.live.Where(o => !o.destroyed && type.IsInstanceOfType(o)).ToArray();
            Array typed = Array.CreateInstance(type, found.Length);
            Array.Copy(found, typed, found.Length);
            return (Object[])typed;
        }
    }

    public static class Mathf
    {
        public static float Pow(float f, float p) => (float)Math.Pow(f, p);

        public static int Min(int a, int b) => Math.Min(a, b);
    }

    public static class Debug
    {
        public static void Log(object message) => StandIn.log?.WriteLine(message);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x; this.y = y; this.z = z;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r; this.g = g; this.b = b; this.a = a;
        }

        public static Color white => new Color(1f, 1f, 1f, 1f);
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Font : Object
    {
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;

        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
    }

    public class AudioSource : Behaviour
    {
        float level = 1f;

        /// <summary>Kept within 0 to 1.</summary>
        public float volume { get => level; set => level = Math.Clamp(value, 0f, 1f); }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateAssetMenuAttribute : Attribute
    {
        public string fileName { get; set; }
        public string menuName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class TextAreaAttribute : Attribute
    {
        public TextAreaAttribute(int minLines, int maxLines)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => StandIn.active_scene;

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadScene(int sceneBuildIndex) => StandIn.load(StandIn.scene_at(sceneBuildIndex));

        /// <summary>Takes effect at the end of the frame; a name not in the build list gives index -1.</summary>
        public static void LoadScene(string sceneName)
        {
            StandIn.load(new Scene { buildIndex = Array.IndexOf(StandIn.build_list, sceneName), name = sceneName });
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
    }
}
