// A plain stand-in for the Unity engine: only the members that src/ calls, doing the engine's part.
// The host lays out GameObjects, sets Application.identifier and Input.held, and runs each frame with
// MonoBehaviour.Frame(); Application.hasQuit and SceneManager.loaded show what happened.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Color
    {
        public float r, g, b, a;

        public static Color white { get { return new Color { r = 1, g = 1, b = 1, a = 1 }; } }
        public static Color black { get { return new Color { a = 1 }; } }
    }

    public struct Vector3
    {
    }

    public class Sprite
    {
    }

    public class Texture2D
    {
    }

    public class GameObject
    {
        public static List<GameObject> scene = new List<GameObject>();

        public string tag;
        internal List<Component> components = new List<Component>();

        public GameObject()
        {
            AddComponent<Transform>();
            scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject FindWithTag(string tag)
        {
            return scene.Find(o => o.tag == tag);
        }
    }

    /// <summary>
    /// A tag that is not defined is accepted here and only gives null when nothing carries it,
    /// unlike Unity, which throws UnityException.
    /// </summary>
    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
    }

    public class MonoBehaviour : Component
    {
        private bool started;
        private List<IEnumerator> coroutines = new List<IEnumerator>();

        public void StartCoroutine(IEnumerator routine)
        {
            // Runs at once up to its first yield.
            if (routine.MoveNext())
                coroutines.Add(routine);
        }

        // Each behaviour gets Start the first time, then Update, then its coroutines move on.
        public static void Frame()
        {
            foreach (MonoBehaviour behaviour in GameObject.scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Send("Start");
                }
                behaviour.Send("Update");
                foreach (IEnumerator routine in behaviour.coroutines.ToList())
                {
                    YieldInstruction wait = routine.Current as YieldInstruction;
                    if ((wait == null || !wait.keepWaiting) && !routine.MoveNext())
                        behaviour.coroutines.Remove(routine);
                }
            }
        }

        private void Send(string message)
        {
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)?.Invoke(this, null);
        }
    }

    public class YieldInstruction
    {
        public virtual bool keepWaiting { get { return false; } }
    }

    /// <summary>
    /// keepWaiting is false, so this stub resumes the coroutine on the next frame, unlike Unity,
    /// which resumes at the end of the same frame.
    /// </summary>
    public class WaitForEndOfFrame : YieldInstruction
    {
    }

    public class WaitUntil : YieldInstruction
    {
        private Func<bool> predicate;

        public WaitUntil(Func<bool> predicate)
        {
            this.predicate = predicate;
        }

        public override bool keepWaiting { get { return !predicate(); } }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone, allowSceneActivation;
    }

    public static class Application
    {
        public static string identifier;
        public static bool hasQuit;

        public static void Quit()
        {
            // In this stub Quit only sets a flag and nothing stops running, unlike Unity, where a
            // player closes.
            hasQuit = true;
        }
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        public static HashSet<KeyCode> held = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class PlayerPrefs
    {
        // "key value" lines in PlayerPrefs.txt beside the running program, read at first use.
        private static string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        private static Dictionary<string, int> values = File.Exists(path)
            ? File.ReadLines(path).Select(l => l.Split(' ')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue)
        {
            return values.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void Save()
        {
            File.WriteAllLines(path, values.Select(p => p.Key + " " + p.Value));
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Color color;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static List<string> loaded = new List<string>();

        /// <summary>
        /// In this stub the scene is recorded and isDone is already true, and allowSceneActivation
        /// is never read, unlike Unity, which loads in the background and, while
        /// allowSceneActivation is false, stays not done.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            loaded.Add(sceneName);
            return new AsyncOperation { isDone = true };
        }
    }
}
