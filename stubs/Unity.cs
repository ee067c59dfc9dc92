// A plain stand-in for the Unity engine and TextMesh Pro: what the scripts call, and the player's loop.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Unlike Unity, which adds a (Clone) suffix to the name and applies the rotation, this
        /// keeps the original name, ignores rotation and shallow-copies each component.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name);
            copy.transform.position = position;
            foreach (Component component in original.components)
            {
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            return copy;
        }

        /// <summary>
        /// The object is removed at once here, while Unity delays destruction until the end of the
        /// current frame.
        /// </summary>
        public static void Destroy(GameObject obj) => Player.scene.Remove(obj);
    }

    public class Component : Object
    {
        public GameObject gameObject;
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Each yielded value must be a WaitForSeconds here or resuming throws, while Unity also
        /// accepts null and other yield instructions.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Player.Resume(this, routine);
    }

    public class GameObject : Object
    {
        public string name;
        public Transform transform = new Transform();
        public List<Component> components = new List<Component>();

        public GameObject(string name, bool inScene = true)
        {
            this.name = name;
            if (inScene)
            {
                Player.scene.Add(this);
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Transform
    {
        public Vector3 position;
    }

    public record struct Vector3(float x, float y, float z);

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color red = new Color(1, 0, 0, 1);
    }

    public struct Quaternion
    {
        public static Quaternion identity;
    }

    public record WaitForSeconds(float seconds);

    public class TooltipAttribute : System.Attribute
    {
        public TooltipAttribute(string tooltip)
        {
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class Gizmos
    {
        public static Color color;
        public static void DrawWireSphere(Vector3 center, float radius) => System.Console.WriteLine($"wire sphere {color} at {center} radius {radius}");
    }

    public static class Player
    {
        public static List<GameObject> scene = new List<GameObject>();
        public static float time;
        static HashSet<GameObject> started = new HashSet<GameObject>();
        static List<(MonoBehaviour owner, IEnumerator routine, float wake)> routines = new();

        public static void Send(GameObject obj, string message)
        {
            foreach (Component component in obj.components)
            {
                if (scene.Contains(obj))
                {
                    component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
                }
            }
        }

        public static void Frame(float deltaTime)
        {
            time += deltaTime;
            foreach (GameObject obj in scene.ToArray())
            {
                if (started.Add(obj))
                {
                    Send(obj, "Start");
                }
                Send(obj, "Update");
            }
            var due = routines.FindAll(r => r.wake <= time);
            routines.RemoveAll(due.Contains);
            due.ForEach(r => Resume(r.owner, r.routine));
        }

        public static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (scene.Contains(owner.gameObject) && routine.MoveNext())
            {
                routines.Add((owner, routine, time + ((WaitForSeconds)routine.Current).seconds));
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static System.Action<string> build;
        public static string open;

        /// <summary>
        /// The scene is replaced at once here, while Unity loads it in the next frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Player.scene.Clear();
            open = sceneName;
            build(sceneName);
        }
    }
}

namespace TMPro
{
    public class TextMeshProUGUI
    {
        public string text;
    }
}
