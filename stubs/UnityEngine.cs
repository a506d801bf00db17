// Stand-in for the Unity engine (UnityEngine): only the members that the scripts of src/ call,
// with Unity's own names. It is not the real engine: nothing is rendered and there is no physics;
// Engine.cs beside it does the engine's part of running them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// The rotation is ignored and only a GameObject may be passed here, unlike Unity, which
        /// applies the rotation and also accepts components.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = ((GameObject)original).Copy();
            copy.transform.position = position;
            return copy;
        }

        /// <summary>
        /// Destruction takes effect at once and only GameObjects are accepted, unlike Unity, which
        /// destroys at the end of the frame and also accepts components.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject gameObject = (GameObject)obj;
            gameObject.destroyed = true;
            Engine.objects.Remove(gameObject);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed, kept;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component
        {
            T component = Activator.CreateInstance<T>();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        // The engine's part: how a contact reaches the scripts of this object.
        public void SendMessage(string methodName, object value)
        {
            // An object with no matching method gets the message silently here, unlike Unity's
            // default, which reports a missing receiver as an error.
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
            {
                Engine.Call(script, methodName, value);
            }
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.Where(o => o.active && o.tag == tag).ToArray();
        }

        internal GameObject Copy()
        {
            GameObject copy = new GameObject(name + "(Clone)") { tag = tag, active = active };
            foreach (Component component in components.Where(c => c != transform))
            {
                copy.components.Add(component.Copy(copy));
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Copy(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Invocation(this, methodName, Time.time + time, 0));
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.invokes.Add(new Engine.Invocation(this, methodName, Time.time + time, repeatRate));
        }

        // Like Unity, the coroutine runs at once up to its first yield.
        public Coroutine StartCoroutine(string methodName)
        {
            Coroutine routine = new Coroutine(this, methodName, (IEnumerator)Engine.Call(this, methodName));
            routine.Resume();
            return routine;
        }

        public void StopCoroutine(string methodName)
        {
            Engine.coroutines.RemoveAll(c => c.owner == this && c.methodName == methodName);
        }
    }

    public class Coroutine
    {
        internal readonly MonoBehaviour owner;
        internal readonly string methodName;
        readonly IEnumerator routine;
        internal float wakeTime;

        internal Coroutine(MonoBehaviour owner, string methodName, IEnumerator routine)
        {
            this.owner = owner;
            this.methodName = methodName;
            this.routine = routine;
            wakeTime = Time.unscaledTime;
        }

        internal void Resume()
        {
            Engine.coroutines.Remove(this);
            if (routine.MoveNext())
            {
                // Only WaitForSecondsRealtime delays the coroutine. Any other yielded value,
                // including null, lets Engine.Step resume it again within the same step, unlike
                // Unity, where null waits one frame.
                WaitForSecondsRealtime wait = routine.Current as WaitForSecondsRealtime;
                wakeTime += wait == null ? 0 : wait.waitTime;
                Engine.coroutines.Add(this);
            }
        }
    }

    public class WaitForSecondsRealtime
    {
        public WaitForSecondsRealtime(float time)
        {
            waitTime = time;
        }

        public float waitTime { get; set; }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        // The engine's part: the host says what was touched.
        public Collision(Collider collider)
        {
            this.collider = collider;
        }

        public Collider collider { get; }
    }

    // Animations are not played here.
    public class Animator : Behaviour
    {
        public void SetBool(string name, bool value)
        {
        }

        public void SetTrigger(string name)
        {
        }
    }

    // No sound is heard here; a source only records that it was played.
    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        /// <summary>
        /// isPlaying stays true for good once Play is called, unlike Unity, where it turns false
        /// when the clip ends.
        /// </summary>
        public void Play()
        {
            isPlaying = true;
        }
    }

    public class Sprite : Object
    {
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public class Time
    {
        public static float timeScale { get; set; } = 1;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float time { get; internal set; }
        public static float unscaledTime { get; internal set; }
    }

    public class Random
    {
        static System.Random random = new System.Random();

        public static void InitState(int seed)
        {
            random = new System.Random(seed);
        }

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    // Kept between runs in a plain text file in the working directory, as Unity keeps them between
    // launches.
    public class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static Dictionary<string, string> prefs;

        static Dictionary<string, string> Prefs
        {
            get
            {
                if (prefs == null)
                {
                    prefs = File.Exists(file)
                        ? File.ReadAllLines(file).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1])
                        : new Dictionary<string, string>();
                }
                return prefs;
            }
        }

        public static int GetInt(string key)
        {
            int value;
            return int.TryParse(GetString(key), out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }

        public static string GetString(string key)
        {
            string value;
            return Prefs.TryGetValue(key, out value) ? value : "";
        }

        public static void SetString(string key, string value)
        {
            Prefs[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Prefs.Clear();
            Save();
        }

        static void Save()
        {
            File.WriteAllLines(file, Prefs.Select(p => p.Key + "\t" + p.Value));
        }
    }

    public class Application
    {
        public static int loadedLevel { get; private set; }

        // Everything not kept with DontDestroyOnLoad is unloaded, then the host builds the scene.
        public static void LoadLevel(int index)
        {
            foreach (GameObject gameObject in Engine.objects.Where(o => !o.kept).ToArray())
            {
                Object.Destroy(gameObject);
            }
            loadedLevel = index;
            Engine.buildScene(index);
        }

        public static void LoadLevel(string name)
        {
            LoadLevel(Array.IndexOf(Engine.scenes, name));
        }

        /// <summary>
        /// The stub prints a line and the process goes on running.
        /// </summary>
        public static void Quit()
        {
            Console.WriteLine("Application.Quit: the player asked the engine to quit");
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("Application.OpenURL: " + url);
        }
    }

    public class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip)
        {
        }
    }
}

// Imported by padle and selectlevel; nothing in them is used.
namespace UnityEngine.EventSystems
{
}

namespace UnityEngine.SceneManagement
{
}
