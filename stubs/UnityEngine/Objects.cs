// Stand-in for the Unity engine, written for this game's scripts: objects, components, maths, input and UI.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Gives this game's scripts the object, component, maths, input and UI types they use; each
    /// new GameObject joins Engine.objects, while Destroy, LoadScene and Quit only record a request
    /// that Engine or the host acts on later.
    /// </summary>
    public class Object
    {
        // The object is removed at the end of the frame.
        public static void Destroy(Object obj)
        {
            // Only whole objects can be destroyed here: passing a component throws on this cast,
            // whereas Unity removes just that component.
            Engine.destroyed.Add((GameObject)obj);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        public bool started;
    }

    public class GameObject : Object
    {
        public string name, tag = "Untagged";
        public bool activeSelf = true, destroyed;
        public Transform transform;
        public List<Component> components = new List<Component>();

        // A new object joins the loaded scene.
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // The object itself first, then its parents.
        public T GetComponentInParent<T>()
        {
            T component = GetComponent<T>();
            return component != null || transform.parent == null ? component : transform.parent.gameObject.GetComponentInParent<T>();
        }

        public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        /// <summary>
        /// A plain field, unlike in Unity: moving a parent does not move its children here.
        /// </summary>
        public Transform parent;
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 left => new Vector2(-1, 0);
        public static Vector2 right => new Vector2(1, 0);
        public static Vector2 up => new Vector2(0, 1);
        public static Vector2 operator *(Vector2 v, float f) => new Vector2(v.x * f, v.y * f);
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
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

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);

        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;

        // A critically damped spring toward target, solved exactly over one physics step;
        // velocity carries its state from step to step.
        public static float SmoothDamp(float current, float target, ref float velocity, float smoothTime)
        {
            // Always steps by fixedDeltaTime, whatever the caller's frame length, and has no
            // maxSpeed argument, unlike Unity's version.
            float omega = 2 / Math.Max(smoothTime, 0.0001f), dt = Time.fixedDeltaTime;
            float change = (velocity + omega * (current - target)) * dt, fade = MathF.Exp(-omega * dt);
            velocity = (velocity - omega * change) * fade;
            return target + (current - target + change) * fade;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float fixedDeltaTime = 0.02f;
    }

    public enum KeyCode
    {
        Space,
        Escape
    }

    public static class Input
    {
        // Keys the host holds this frame and held the frame before, by Unity's key names.
        public static HashSet<string> held = new HashSet<string>(), last = new HashSet<string>();

        public static bool GetKey(string name) => held.Contains(name);

        public static bool GetKeyDown(KeyCode key) => held.Contains(key.ToString().ToLower()) && !last.Contains(key.ToString().ToLower());

        /// <summary>
        /// Snaps straight to -1, 0 or 1 with no smoothing, unlike Unity's axes, which ramp toward
        /// those values.
        /// </summary>
        public static float GetAxis(string axis) => axis == "Horizontal" ? Axis("right", "d", "left", "a") : Axis("up", "w", "down", "s");

        static float Axis(string plus, string plus2, string minus, string minus2) => (GetKey(plus) || GetKey(plus2) ? 1 : 0) - (GetKey(minus) || GetKey(minus2) ? 1 : 0);
    }

    // Keeps the values set, so the host can show them.
    public class Animator : Component
    {
        public Dictionary<string, object> values = new Dictionary<string, object>();

        public void SetBool(string name, bool value)
        {
            values[name] = value;
        }

        public void SetFloat(string name, float value)
        {
            values[name] = value;
        }
    }

    public class AudioSource : Component
    {
    }

    public static class Application
    {
        // Set when the game asks the host to end.
        public static bool quitting;

        public static void Quit()
        {
            quitting = true;
        }

        public static void LoadLevel(string name)
        {
            SceneManagement.SceneManager.LoadScene(SceneManagement.SceneManager.scenes.FindIndex(s => s.name == name));
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
        public string name;
    }

    public static class SceneManager
    {
        // The host's scenes in build order, each with the code that lays it out.
        public static List<(string name, Action build)> scenes = new List<(string name, Action build)>();
        public static int active, pending = -1;

        // The scene is replaced at the end of the frame.
        public static void LoadScene(int buildIndex)
        {
            pending = buildIndex;
        }

        public static Scene GetActiveScene() => new Scene { buildIndex = active, name = scenes[active].name };
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
