// A stand-in for the Unity engine and TextMeshPro, not the engine: only the members that the game's
// scripts call, and what a host needs to build scenes and deliver the engine's messages to them.
using System;
using System.Collections;
using System.Collections.Generic;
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

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 right => new Vector3(1, 0, 0);

        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

        public Vector3 normalized => magnitude > 1e-5f ? this * (1 / magnitude) : zero;

        public void Normalize()
        {
            this = normalized;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;

        // Equal when they differ by less than 0.00001, so that a car whose speed has died away counts as stopped.
        public static bool operator ==(Vector3 a, Vector3 b) => (a + b * -1).magnitude < 1e-5f;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        /// <summary>
        /// Equals here uses the approximate ==, while Unity's Equals compares the components
        /// exactly.
        /// </summary>
        public override bool Equals(object other) => other is Vector3 v && this == v;
        public override int GetHashCode() => 0;

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0, 1);
            return a * (1 - t) + b * t;
        }

        public static Vector3 ClampMagnitude(Vector3 v, float maxLength) => v.magnitude > maxLength ? v.normalized * maxLength : v;
    }

    public class Transform
    {
        public Vector3 position;
        private float yaw;

        // Left-handed with y up: a yaw of 0 degrees faces +z, 90 faces +x.
        public Vector3 forward => new Vector3((float)Math.Sin(yaw * Math.PI / 180), 0, (float)Math.Cos(yaw * Math.PI / 180));

        // The scripts turn only about up.
        public void Rotate(Vector3 eulers)
        {
            yaw += eulers.y;
        }
    }

    public class GameObject
    {
        public Transform transform = new Transform();
        public List<Component> components = new List<Component>();

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // Calls the method of that name, public or private, on each script of this object.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
            {
                MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Collider : Component
    {
    }

    // There is no sound device: isPlaying tells whether it would be heard.
    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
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

    public class MonoBehaviour : Component
    {
        private List<(IEnumerator routine, float due)> waiting = new List<(IEnumerator, float)>();

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                // Only WaitForSeconds may be yielded here; Unity also accepts null, which waits
                // one frame.
                waiting.Add((routine, Time.time + ((WaitForSeconds)routine.Current).seconds));
            }
        }

        // Goes on with each coroutine whose wait is over, counting a time within half a frame as reached.
        public void StepCoroutines()
        {
            foreach (var entry in waiting.ToList())
            {
                if (Time.time + Time.deltaTime / 2 >= entry.due)
                {
                    waiting.Remove(entry);
                    StartCoroutine(entry.routine);
                }
            }
        }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at one frame here; Unity measures each frame.
        /// </summary>
        public static float deltaTime = 0.02f;
        public static float fixedDeltaTime = 0.02f;
        public static float time;
    }

    public static class Input
    {
        public static Dictionary<string, float> axes = new Dictionary<string, float>();

        /// <summary>
        /// An axis with no value gives 0 here, unlike Unity, which throws for an axis that is not
        /// set up.
        /// </summary>
        public static float GetAxis(string axisName)
        {
            return axes.GetValueOrDefault(axisName);
        }
    }

    public static class Mathf
    {
        public static float Sin(float f)
        {
            return (float)Math.Sin(f);
        }
    }

    public static class Screen
    {
        public static int width = 800;
        public static int height = 600;
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
        }

        public static Color blue => new Color(0, 0, 1);
        public static Color black => new Color(0, 0, 0);
        public static Color white => new Color(1, 1, 1);
        public static Color green => new Color(0, 1, 0);
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    // A renderer: there is none, so nothing is drawn.
    public static class Debug
    {
        public static void DrawRay(Vector3 start, Vector3 dir, Color color = default)
        {
        }
    }

    // Keeps the last label's text for the host to show.
    public static class GUI
    {
        public static string label;

        public static void Label(Rect position, string text)
        {
            label = text;
        }
    }

    // Tells the host to end.
    public static class Application
    {
        public static bool quitting;

        public static void Quit()
        {
            quitting = true;
        }
    }

    // Nothing is ever set in the prefs, so there is nothing to write.
    public static class PlayerPrefs
    {
        public static void Save()
        {
        }
    }
}

namespace UnityEngine.SceneManagement
{
    // Tells the host which build index to load.
    public static class SceneManager
    {
        public static int? loading;

        public static void LoadScene(int sceneBuildIndex)
        {
            loading = sceneBuildIndex;
        }
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component
    {
        public string text;
    }
}
