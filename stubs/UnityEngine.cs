// Stand-in for the Unity engine (namespaces UnityEngine and UnityEngine.UI), written from what src/
// calls. No rendering, physics, sound device, browser or window: sounds, animations, addresses and
// quitting are kept and printed. Engine is the host's side: it builds scenes, runs frames, delivers
// OnTriggerEnter and presses keys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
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
            return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z);
        }
    }

    /// <summary>
    /// Keeps the Euler angles it was made from; nothing here turns a rotation.
    /// </summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion { eulerAngles = new Vector3(x, y, z) };
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public string name => gameObject.name;
        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>
        /// Runs the routine to its first yield at once; Engine.Frame runs the rest.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            var running = new Routine { owner = this, steps = routine };
            Engine.routines.Add(running);
            running.Step();
        }
    }

    class Routine
    {
        public MonoBehaviour owner;
        public IEnumerator steps;
        public double until;
        public bool done;

        public void Step()
        {
            try
            {
                done = done || !steps.MoveNext();
            }
            catch (Exception e)
            {
                Debug.Log(e);
                done = true;
            }
            until = Engine.clock + ((steps.Current as WaitForSeconds)?.seconds ?? 0);
        }
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent;
    }

    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public bool activeSelf = true;
        public Transform transform;
        internal List<Component> components = new List<Component>();

        /// <summary>
        /// A new object of the current scene, under parent when one is given.
        /// </summary>
        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            transform.parent = parent?.transform;
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
            // Deactivating stops the routines of every behaviour that is now out of the hierarchy.
            foreach (var routine in Engine.routines)
            {
                routine.done = routine.done || !routine.owner.gameObject.activeInHierarchy;
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);
        }
    }

    public class Collider : Component
    {
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class AudioClip
    {
        public string name;

        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    public class AudioSource : Behaviour
    {
        public List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            played.Add(clip);
            Debug.Log(name + " plays " + clip.name);
        }
    }

    public class Animation : Behaviour
    {
        public string playing;

        /// <summary>
        /// Playing the clip that already plays goes on with it, so only a change is printed.
        /// </summary>
        public void Play(string animation)
        {
            if (playing != animation)
            {
                playing = animation;
                Debug.Log(name + " plays animation " + animation);
            }
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    /// <summary>
    /// Kept in memory for the run; an unset key reads 0.
    /// </summary>
    public static class PlayerPrefs
    {
        internal static Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out var value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }
    }

    public static class Application
    {
        public static string url;
        public static bool quit;

        /// <summary>
        /// The scene switches at the end of the frame.
        /// </summary>
        public static void LoadLevel(string name)
        {
            Engine.next = name;
        }

        public static void Quit()
        {
            quit = true;
            Debug.Log("The game quits");
        }

        public static void OpenURL(string address)
        {
            url = address;
            Debug.Log("Opening " + address);
        }
    }

    public static class Random
    {
        static System.Random numbers = new System.Random();

        public static int Range(int min, int max)
        {
            return numbers.Next(min, max);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.keys.Contains(key);
        }
    }

    /// <summary>
    /// The host's side of the engine: the player loop, the physics' triggers, the keyboard and the
    /// scene loader.
    /// </summary>
    public static class Engine
    {
        public static List<GameObject> objects = new List<GameObject>();
        public static string scene;
        /// <summary>
        /// Makes the objects of the named scene; the host sets it.
        /// </summary>
        public static Action<string> build;
        internal static List<Routine> routines = new List<Routine>();
        internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static double clock;
        internal static string next;

        /// <summary>
        /// Drops the current scene and builds the named one, whose first frame runs at once.
        /// </summary>
        public static void Load(string name)
        {
            next = null;
            objects.Clear();
            routines.Clear();
            scene = name;
            Debug.Log("Scene " + name);
            build(name);
            Frame(0);
        }

        /// <summary>
        /// One frame of the given length: Start where due, Update, then the routines whose wait
        /// has passed in scaled time, then a scene switch that LoadLevel asked for.
        /// </summary>
        public static void Frame(float seconds)
        {
            clock += seconds * Time.timeScale;
            foreach (var script in All())
            {
                if (!script.started && Live(script))
                {
                    script.started = true;
                    Send(script, "Start");
                }
            }
            foreach (var script in All())
            {
                if (script.started && Live(script))
                {
                    Send(script, "Update");
                }
            }
            foreach (var routine in routines.ToList())
            {
                if (!routine.done && clock + 1e-6 >= routine.until)
                {
                    routine.Step();
                }
            }
            routines.RemoveAll(r => r.done);
            keys.Clear();
            if (next != null)
            {
                Load(next);
            }
        }

        /// <summary>
        /// Holds the key down for the next frame.
        /// </summary>
        public static void Press(KeyCode key)
        {
            keys.Add(key);
        }

        /// <summary>
        /// Two active objects with colliders meet: each one's scripts get OnTriggerEnter with the
        /// other's collider.
        /// </summary>
        public static void Touch(GameObject a, GameObject b)
        {
            var colliderA = a.GetComponent<Collider>();
            var colliderB = b.GetComponent<Collider>();
            if (colliderA != null && colliderB != null && a.activeInHierarchy && b.activeInHierarchy)
            {
                foreach (var (self, other) in new[] { (a, colliderB), (b, colliderA) })
                {
                    foreach (var script in self.components.OfType<MonoBehaviour>().ToList())
                    {
                        Send(script, "OnTriggerEnter", other);
                    }
                }
            }
        }

        /// <summary>
        /// The enabled behaviours of objects active in the hierarchy.
        /// </summary>
        public static List<MonoBehaviour> Scripts()
        {
            return All().Where(Live).ToList();
        }

        /// <summary>
        /// Calls the method of that name, public or not, as the engine does; an error is printed
        /// and the game goes on.
        /// </summary>
        public static void Send(MonoBehaviour script, string method, params object[] args)
        {
            try
            {
                script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }

        /// <summary>
        /// Back to a new engine: no scene, time scale and volume 1, no saved values.
        /// </summary>
        public static void Reset()
        {
            objects.Clear();
            routines.Clear();
            keys.Clear();
            PlayerPrefs.values.Clear();
            clock = 0;
            next = null;
            scene = null;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            Application.quit = false;
            Application.url = null;
        }

        static List<MonoBehaviour> All()
        {
            return objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        static bool Live(MonoBehaviour script)
        {
            return script.enabled && script.gameObject.activeInHierarchy;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}
