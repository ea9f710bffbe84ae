// Stand-in only, not part of the Unity engine: the calls a host (a test or the example) uses to play
// the engine's part - run frames, press keys, click buttons, give the build list, and reset
// the engine between runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class StandIn
    {
        internal static readonly List<Object> live = new List<Object>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> doomed = new List<Object>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static Scene active_scene;
        static Scene? pending_load;

        /// <summary>Seconds of game time since the reset.</summary>
        public static double clock { get; private set; }
        public static int frame_count { get; private set; }
        public static float frame_step = 1f / 30f;
        public static string[] build_list = new string[0];
        public static Resolution display;
        public static bool quit_called;
        /// <summary>Every scene load that took effect, in order.</summary>
        public static readonly List<Scene> loads = new List<Scene>();
        /// <summary>Exceptions thrown by the scripts; the engine logs them and goes on.</summary>
        public static readonly List<Exception> errors = new List<Exception>();
        /// <summary>Where Debug.Log and errors are written; null drops them.</summary>
        public static TextWriter log;
        /// <summary>Raised by Reset, so that other stand-ins clear their state too.</summary>
        public static event Action reset;

        /// <summary>A clean engine whose active scene is build index 0 of the given list.</summary>
        public static void Reset(params string[] scenes)
        {
            live.Clear(); objects.Clear(); doomed.Clear(); routines.Clear();
            pressed.Clear(); down.Clear(); prefs.Clear();
            loads.Clear(); errors.Clear();
            clock = 0; frame_count = 0; frame_step = 1f / 30f;
            build_list = scenes; pending_load = null; quit_called = false; log = null;
            display = new Resolution { width = 1920, height = 1080 };
            Application.targetFrameRate = -1;
            QualitySettings.vSyncCount = 1;
            active_scene = scene_at(0);
            reset?.Invoke();
        }

        /// <summary>Makes a build index the active scene, as when the host opens it.</summary>
        public static void Open(int build_index)
        {
            active_scene = scene_at(build_index);
        }

        public static void Press(KeyCode key) => pressed.Add(key);

        /// <summary>Clicks a button; it reaches the listeners only when the button is enabled and active.</summary>
        public static bool Click(Button button)
        {
            if (button == null || !button.enabled || !button.gameObject.activeInHierarchy)
            {
                return false;
            }
            button.onClick.Invoke();
            return true;
        }

        /// <summary>Runs frames for the given seconds of game time.</summary>
        public static void Run(double seconds)
        {
            double end = clock + seconds - 1e-6;
            while (clock < end)
            {
                Frame();
            }
        }

        public static void Frame(int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                one_frame();
            }
        }

        static void one_frame()
        {
            frame_count++;
            clock += frame_step;
            down.Clear();
            down.UnionWith(pressed);
            pressed.Clear();

            List<MonoBehaviour> behaviours = objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (runs(behaviour) && !behaviour.started)
                {
                    behaviour.started = true;
                    // Only Start and Update are called by name, unlike Unity, which also calls
                    // Awake, OnEnable, LateUpdate, OnDestroy and others.
                    call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (runs(behaviour) && behaviour.started)
                {
                    call(behaviour, "Update");
                }
            }
            foreach (Coroutine routine in routines.ToList())
            {
                if (routine.done || routine.frame == frame_count || clock + 1e-6 < routine.wake)
                {
                    continue;
                }
                if (routine.owner.destroyed || !routine.owner.gameObject.activeInHierarchy)
                {
                    routine.done = true;
                    continue;
                }
                step(routine);
            }
            routines.RemoveAll(r => r.done || r.owner.destroyed || !r.owner.gameObject.activeInHierarchy);
            end_frame();
        }

        static void end_frame()
        {
            foreach (Object obj in doomed.ToList())
            {
                destroy_now(obj);
            }
            doomed.Clear();
            if (pending_load.HasValue)
            {
                active_scene = pending_load.Value;
                pending_load = null;
                loads.Add(active_scene);
                foreach (GameObject game_object in objects.ToList())
                {
                    if (!root_of(game_object).kept)
                    {
                        destroy_now(game_object);
                    }
                }
            }
            routines.RemoveAll(r => r.owner.destroyed);
            down.Clear();
        }

        static GameObject root_of(GameObject game_object)
        {
            Transform parent = game_object.transform.parent_transform;
            return parent is null ? game_object : root_of(parent.gameObject);
        }

        static void destroy_now(Object obj)
        {
            obj.destroyed = true;
            live.Remove(obj);
            if (obj is GameObject game_object)
            {
                objects.Remove(game_object);
                foreach (Component component in game_object.components)
                {
                    component.destroyed = true;
                    live.Remove(component);
                }
                foreach (Transform child in game_object.transform.children.ToList())
                {
                    destroy_now(child.gameObject);
                }
            }
            else if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
            }
        }

        static bool runs(MonoBehaviour behaviour) => !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy;

        internal static MethodInfo method_of(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo method))
            {
                method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                methods[(type, name)] = method;
            }
            return method;
        }

        static void call(MonoBehaviour behaviour, string name)
        {
            MethodInfo method = method_of(behaviour.GetType(), name);
            if (method is null)
            {
                return;
            }
            try
            {
                // A Start or Update that returns IEnumerator only builds the iterator here, so its
                // body never runs. Unity instead runs such a Start as a coroutine.
                method.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                report(e.InnerException);
            }
        }

        internal static void report(Exception e)
        {
            errors.Add(e);
            log?.WriteLine(e);
        }

        /// <summary>Runs the routine up to its first yield, then resumes it after the frames' Updates.</summary>
        internal static Coroutine start_routine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { owner = owner, routine = routine };
            routines.Add(coroutine);
            step(coroutine);
            return coroutine;
        }

        static void step(Coroutine routine)
        {
            try
            {
                if (!routine.routine.MoveNext())
                {
                    routine.done = true;
                    return;
                }
            }
            catch (Exception e)
            {
                routine.done = true;
                report(e);
                return;
            }
            routine.frame = frame_count;
            // Only WaitForSeconds delays the routine; any other yielded value, including a
            // Coroutine, resumes it next frame. Unity instead waits for a yielded Coroutine to
            // finish.
            routine.wake = routine.routine.Current is WaitForSeconds wait ? clock + wait.seconds : clock;
        }

        internal static Scene scene_at(int build_index)
        {
            string name = build_index >= 0 && build_index < build_list.Length ? build_list[build_index] : "";
            return new Scene { buildIndex = build_index, name = name };
        }

        internal static void load(Scene scene) => pending_load = scene;

        /// <summary>As the engine's serializer leaves them: public lists empty and strings blank, not null.</summary>
        internal static T serialized<T>(T obj)
        {
            // Only public string and List fields are filled, unlike Unity's serializer, which also
            // fills public arrays and [SerializeField] private fields.
            foreach (FieldInfo field in obj.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (field.FieldType == typeof(string) && field.GetValue(obj) is null)
                {
                    field.SetValue(obj, "");
                }
                else if (field.FieldType.IsGenericType && field.FieldType.GetGenericTypeDefinition() == typeof(List<>) && field.GetValue(obj) is null)
                {
                    field.SetValue(obj, Activator.CreateInstance(field.FieldType));
                }
            }
            return obj;
        }
    }
}
