// Stand-in for the Unity engine, which is not rebuilt: only the members that the scripts, the start
// and the tests call, on a simulated clock of 0.02 s frames, with no renderer and no real waiting.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public class Object
    {
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            // The copy keeps the original's name, whereas Unity appends "(Clone)"; its tag and
            // active flag are not copied, and each component is a shallow field copy, so
            // references to other objects are not remapped the way Unity remaps them.
            foreach (var component in original.components)
                copy.Add((Component)component.MemberwiseClone());
            return copy;
        }
        public static void Destroy(GameObject obj)
        {
            // The object leaves the scene at once, while Unity waits until the end of the frame.
            Application.scene.Remove(obj);
            Application.timers.RemoveAll(timer => timer.owner.gameObject == obj);
        }
        public static void DontDestroyOnLoad(GameObject target)
        {
            Application.kept.Add(target);
        }
        public static T[] FindObjectsOfType<T>() where T : Component
        {
            return Application.scene.Where(obj => obj.activeSelf).SelectMany(obj => obj.components).OfType<T>().ToArray();
        }
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public bool activeSelf = true;
        public Transform transform = new Transform();
        public List<Component> components = new List<Component>();
        // A prefab is made with sceneObject false: it is only copied, and gets no calls of its own.
        public GameObject(string name, bool sceneObject = true)
        {
            this.name = name;
            if (sceneObject)
                Application.scene.Add(this);
        }
        public Renderer renderer
        {
            get { return (Renderer)GetComponent(typeof(Renderer)); }
        }
        public T AddComponent<T>() where T : Component, new()
        {
            return (T)Add(new T());
        }
        internal Component Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (Application.scene.Contains(this))
                Application.pending.Add(component);
            return component;
        }
        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }
        public void SetActive(bool value)
        {
            // Only sets the flag; Unity would also call OnEnable or OnDisable.
            activeSelf = value;
        }
        public static GameObject Find(string name)
        {
            return Application.scene.FirstOrDefault(obj => obj.activeSelf && obj.name == name);
        }
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Application.scene.FirstOrDefault(obj => obj.activeSelf && obj.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Component
    {
        public void Invoke(string methodName, float time)
        {
            InvokeRepeating(methodName, time, 0);
        }
        // A repeatRate of 0 calls the method once.
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Application.Schedule(this, time, repeatRate, () => Application.Send(this, methodName));
        }
        // Runs the routine up to its first yield, and each later part once its wait is over.
        public void StartCoroutine(IEnumerator routine)
        {
            // A yield of anything but WaitForSeconds gets a delay of 0, so a routine started
            // during a frame resumes within that same frame's timer pass, whereas Unity resumes
            // after yield null on the next frame.
            if (routine.MoveNext())
                Application.Schedule(this, routine.Current is WaitForSeconds wait ? wait.seconds : 0, 0, () => StartCoroutine(routine));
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

    class Timer
    {
        public MonoBehaviour owner;
        public float due;
        public float rate;
        public Action action;
    }

    public class Application
    {
        public static int targetFrameRate;
        public static string loadedLevelName;
        internal static List<GameObject> scene = new List<GameObject>();
        internal static List<GameObject> kept = new List<GameObject>();
        internal static List<Component> pending = new List<Component>();
        internal static List<Timer> timers = new List<Timer>();
        static int frames;
        static float time
        {
            get { return frames * 0.02f; }
        }
        // No scene files exist, so the level that loads holds only the kept objects.
        public static void LoadLevel(string name)
        {
            foreach (var obj in scene.Except(kept).ToList())
                Object.Destroy(obj);
            loadedLevelName = name;
            Debug.Log("Level loaded: " + name);
        }
        // The host's frame loop: Awake of the components added since the last frame, then their
        // Start, then FixedUpdate and Update, then the Invokes and coroutines that are due.
        public static void Run(float seconds)
        {
            for (int end = frames + (int)Math.Round(seconds / 0.02f); frames < end;)
            {
                frames++;
                var starting = pending.Where(component => component.gameObject.activeSelf && scene.Contains(component.gameObject)).ToList();
                pending.RemoveAll(starting.Contains);
                // Awake waits for the next frame here and runs just before Start, while Unity
                // calls Awake as soon as the component is added.
                starting.ForEach(component => Send(component, "Awake"));
                starting.ForEach(component => Send(component, "Start"));
                foreach (var component in scene.Where(obj => obj.activeSelf).SelectMany(obj => obj.components).Except(pending).ToList())
                {
                    Send(component, "FixedUpdate");
                    Send(component, "Update");
                }
                Timer timer;
                while ((timer = timers.Where(each => each.due <= time).OrderBy(each => each.due).FirstOrDefault()) != null)
                {
                    if (timer.rate > 0)
                        timer.due += timer.rate;
                    else
                        timers.Remove(timer);
                    timer.action();
                }
            }
        }
        // The host's end of a run: the scene, the clock and the pending calls are gone, and the
        // next start reads PlayerPrefs from the file again.
        public static void Quit()
        {
            scene.Clear();
            kept.Clear();
            pending.Clear();
            timers.Clear();
            frames = 0;
            targetFrameRate = 0;
            loadedLevelName = null;
            PlayerPrefs.values = null;
        }
        internal static void Schedule(MonoBehaviour owner, float delay, float rate, Action action)
        {
            timers.Add(new Timer { owner = owner, due = time + delay, rate = rate, action = action });
        }
        internal static void Send(Component component, string methodName)
        {
            // GetMethod with these arguments finds public methods only, so a private Update or
            // Start is never called here, unlike Unity.
            component.GetType().GetMethod(methodName, Type.EmptyTypes)?.Invoke(component, null);
        }
    }

    // Kept as JSON in a plain text file in the working folder; deleting it is a fresh install.
    public class PlayerPrefs
    {
        const string path = "PlayerPrefs.txt";
        internal static Dictionary<string, string> values;
        static Dictionary<string, string> Values
        {
            get { return values ??= File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) : new Dictionary<string, string>(); }
        }
        public static int GetInt(string key)
        {
            return int.TryParse(GetString(key), out int value) ? value : 0;
        }
        public static string GetString(string key)
        {
            return Values.GetValueOrDefault(key, "");
        }
        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }
        public static void SetString(string key, string value)
        {
            // Every set rewrites the file at once, while Unity writes to disk only on
            // PlayerPrefs.Save or when the application quits.
            Values[key] = value;
            File.WriteAllText(path, JsonSerializer.Serialize(Values));
        }
        public static void DeleteAll()
        {
            values = null;
            File.Delete(path);
        }
    }

    public class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class Random
    {
        static System.Random random = new System.Random();
        public static float Range(float min, float max)
        {
            // NextDouble stays below 1, so max is never returned, whereas Unity's float Range can
            // return max.
            return min + (float)random.NextDouble() * (max - min);
        }
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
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
        public static Vector3 forward
        {
            get { return new Vector3(0, 0, 1); }
        }
        internal System.Numerics.Vector3 Numerics
        {
            get { return new System.Numerics.Vector3(x, y, z); }
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }
        public static Quaternion identity
        {
            get { return new Quaternion(0, 0, 0, 1); }
        }
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        // Moves along the object's own axes.
        public void Translate(Vector3 translation)
        {
            var moved = position.Numerics + System.Numerics.Vector3.Transform(translation.Numerics, new System.Numerics.Quaternion(rotation.x, rotation.y, rotation.z, rotation.w));
            position = new Vector3(moved.X, moved.Y, moved.Z);
        }
        // Points the forward (z) axis at the target, with the up (y) axis toward worldUp.
        public void LookAt(Transform target, Vector3 worldUp)
        {
            var forward = System.Numerics.Vector3.Normalize(target.position.Numerics - position.Numerics);
            var right = System.Numerics.Vector3.Normalize(System.Numerics.Vector3.Cross(worldUp.Numerics, forward));
            var up = System.Numerics.Vector3.Cross(forward, right);
            var turn = System.Numerics.Quaternion.CreateFromRotationMatrix(new System.Numerics.Matrix4x4(
                right.X, right.Y, right.Z, 0, up.X, up.Y, up.Z, 0, forward.X, forward.Y, forward.Z, 0, 0, 0, 0, 1));
            rotation = new Quaternion(turn.X, turn.Y, turn.Z, turn.W);
        }
    }
}
