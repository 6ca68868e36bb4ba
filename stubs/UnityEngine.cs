// Stand-in for Unity, the engine that hosts GameManager. Unity doesn't run here and isn't rebuilt:
// this holds only the members that GameManager and the start use, with no physics, rendering or
// input. Engine does the player loop's part: the loaded scene, its frames, coroutines on scaled time
// and scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// The first component of that type on an active object of the loaded scene, else null.
        /// </summary>
        public static Object FindObjectOfType(Type type)
        {
            return Engine.ActiveComponents().FirstOrDefault(type.IsInstanceOfType);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;

        /// <summary>
        /// Objects here have no parents, so the local rotation is the rotation.
        /// </summary>
        public Vector3 localEulerAngles
        {
            get { return eulerAngles; }
            set { eulerAngles = value; }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public readonly Transform transform = new Transform();
        public bool activeSelf { get; private set; }

        /// <summary>
        /// A new object is active and belongs to the loaded scene, as in Unity.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform.gameObject = this;
            Engine.objects.Add(this);
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.Find(c => c is T) as T;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>
        /// Runs the coroutine at once up to its first yield; Engine.Frame resumes it.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Step(new Engine.Routine { body = routine });
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    /// <summary>
    /// The player loop, in Unity's place. The start hands it the level's scene builder.
    /// </summary>
    public static class Engine
    {
        internal class Routine
        {
            public IEnumerator body;
            public double until;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<string> scenes = new List<string>();
        static readonly List<Routine> routines = new List<Routine>();
        static double time;
        static string level;
        static Action buildLevel;

        /// <summary>
        /// Loads the level's scene, which buildLevel builds again each time it is loaded.
        /// </summary>
        public static void Run(string scene, Action build)
        {
            level = scene;
            buildLevel = build;
            Application.LoadLevel(scene);
        }

        /// <summary>
        /// Ends the loaded scene's objects and coroutines, then loads the scene asked for. Scenes of
        /// the game other than the level are not in this project and hold no objects here.
        /// </summary>
        internal static void Load(string scene)
        {
            objects.Clear();
            routines.Clear();
            if (!scenes.Contains(scene))
            {
                scenes.Add(scene);
            }
            Application.loadedLevelName = scene;
            if (scene == level)
            {
                buildLevel();
            }
            else
            {
                Debug.Log("Loaded scene " + scene + ", a scene of the game outside this project");
            }
        }

        /// <summary>
        /// One frame of the given seconds: Start once on each new behaviour, Update on the behaviours
        /// of active objects, then each coroutine whose wait has run out in scaled time.
        /// </summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            List<MonoBehaviour> behaviours = ActiveComponents().OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour b in behaviours)
            {
                if (!b.started)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            }
            foreach (MonoBehaviour b in behaviours)
            {
                Send(b, "Update");
            }
            foreach (Routine r in routines.ToArray())
            {
                if (routines.Contains(r) && time >= r.until)
                {
                    Step(r);
                }
            }
        }

        /// <summary>
        /// The components of the loaded scene's active objects, in scene order.
        /// </summary>
        internal static IEnumerable<Component> ActiveComponents()
        {
            return objects.Where(g => g.activeSelf).SelectMany(g => g.components);
        }

        internal static void Step(Routine routine)
        {
            if (routine.body.MoveNext())
            {
                WaitForSeconds wait = routine.body.Current as WaitForSeconds;
                routine.until = time + (wait == null ? 0 : wait.seconds);
                if (!routines.Contains(routine))
                {
                    routines.Add(routine);
                }
            }
            else
            {
                routines.Remove(routine);
            }
        }

        /// <summary>
        /// Calls a message such as Start or Update, public or private, as Unity finds it by name.
        /// </summary>
        static void Send(MonoBehaviour behaviour, string message)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method != null)
            {
                method.Invoke(behaviour, null);
            }
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
        }
    }

    public static class Time
    {
        /// <summary>
        /// Global: a scene load leaves it as it is.
        /// </summary>
        public static float timeScale = 1;

        /// <summary>
        /// The frame's seconds times timeScale.
        /// </summary>
        public static float deltaTime;
    }

    public enum ScreenOrientation
    {
        LandscapeLeft
    }

    public static class Screen
    {
        public static ScreenOrientation orientation;
    }

    public enum RuntimePlatform
    {
        LinuxPlayer,
        WindowsPlayer,
        OSXPlayer,
        Android
    }

    public static class Application
    {
        /// <summary>
        /// Set by the start: this machine's platform, or Android when it runs as the Android player.
        /// </summary>
        public static RuntimePlatform platform;
        public static bool isEditor;

        public static string loadedLevelName { get; internal set; }

        public static int loadedLevel
        {
            get { return Engine.scenes.IndexOf(loadedLevelName); }
        }

        public static void LoadLevel(string name)
        {
            Engine.Load(name);
        }

        public static void LoadLevel(int index)
        {
            Engine.Load(Engine.scenes[index]);
        }

        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            Debug.Log("AudioSource: played " + clip.name);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
