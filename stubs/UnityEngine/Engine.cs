// Stand-in for the Unity engine, written for this game's scripts: the frame loop, scene loading and 2D physics.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity, force;
        public float gravityScale = 1, mass = 1;

        // Applied over the next physics step.
        public void AddForce(Vector2 push)
        {
            force = force + push;
        }
    }

    public class Collider2D : Component
    {
        public Vector2 size = new Vector2(1, 1), offset;
        public bool isTrigger;

        // Min x, min y, max x, max y in the world.
        public float[] Bounds()
        {
            float x = transform.position.x + offset.x, y = transform.position.y + offset.y;
            return new[] { x - size.x / 2, y - size.y / 2, x + size.x / 2, y + size.y / 2 };
        }
    }

    public class BoxCollider2D : Collider2D
    {
    }

    // The host's side of the engine: it loads scenes and runs frames.
    public static class Engine
    {
        public static List<GameObject> objects = new List<GameObject>(), destroyed = new List<GameObject>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        // Replaces every object with the scene's own and starts its scripts.
        public static void Load(int buildIndex)
        {
            objects = new List<GameObject>();
            destroyed.Clear();
            touching.Clear();
            SceneManager.active = buildIndex;
            SceneManager.pending = -1;
            SceneManager.scenes[buildIndex].build();
            Call("Start");
        }

        // One frame of 0.02 s: a physics step while time runs, then Update, then what was destroyed goes
        // and a load asked for takes place.
        public static void Frame()
        {
            Call("Start");
            if (Time.timeScale > 0)
            {
                Call("FixedUpdate");
                Step();
            }
            Call("Update");
            foreach (GameObject o in destroyed)
            {
                o.destroyed = true;
                objects.Remove(o);
            }
            destroyed.Clear();
            if (SceneManager.pending >= 0)
            {
                Load(SceneManager.pending);
            }
            Input.last = new HashSet<string>(Input.held);
        }

        static void Call(string method)
        {
            foreach (GameObject o in objects.ToList())
            {
                Send(o, method);
            }
        }

        // Calls the method by name, private ones too, on each script of an active object, after its Start.
        static void Send(GameObject o, string method, params object[] args)
        {
            foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour>().ToList())
            {
                if (!o.activeInHierarchy)
                {
                    return;
                }
                if (!script.started)
                {
                    script.started = true;
                    Invoke(script, "Start");
                }
                if (method != "Start")
                {
                    Invoke(script, method, args);
                }
            }
        }

        static void Invoke(MonoBehaviour script, string method, object[] args = null)
        {
            MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null && m.GetParameters().Length == (args?.Length ?? 0))
            {
                m.Invoke(script, args);
            }
        }

        // Moves the bodies, keeps their solid boxes out of the fixed ones, then sends the trigger messages.
        static void Step()
        {
            float dt = Time.fixedDeltaTime;
            List<GameObject> active = objects.Where(o => o.activeInHierarchy).ToList();
            List<Collider2D> colliders = active.SelectMany(o => o.components.OfType<Collider2D>()).ToList();
            List<Collider2D> walls = colliders.Where(c => !c.isTrigger && c.GetComponent<Rigidbody2D>() == null).ToList();
            foreach (Rigidbody2D body in active.Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null))
            {
                body.velocity = body.velocity + (body.force * (1 / body.mass) + new Vector2(0, -9.81f * body.gravityScale)) * dt;
                body.force = new Vector2(0, 0);
                Collider2D box = body.gameObject.components.OfType<Collider2D>().FirstOrDefault(c => !c.isTrigger);
                Move(body, box, walls, 0, body.velocity.x * dt);
                Move(body, box, walls, 1, body.velocity.y * dt);
            }

            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if ((a.isTrigger || b.isTrigger) && (a.GetComponent<Rigidbody2D>() != null || b.GetComponent<Rigidbody2D>() != null)
                        && a.gameObject != b.gameObject && Overlap(a.Bounds(), b.Bounds()))
                    {
                        now.Add((a, b));
                    }
                }
            }
            foreach (var (a, b) in now.Concat(touching.Except(now)).ToList())
            {
                string message = !now.Contains((a, b)) ? "OnTriggerExit2D" : touching.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                Send(a.gameObject, message, b);
                Send(b.gameObject, message, a);
            }
            touching = now;
        }

        // Moves a body along one axis (0 for x, 1 for y), then pushes its solid box back out of any
        // wall (a solid box without a body) and stops it on that axis.
        static void Move(Rigidbody2D body, Collider2D box, List<Collider2D> walls, int axis, float delta)
        {
            Shift(body.transform, axis, delta);
            if (box == null)
            {
                return;
            }
            foreach (Collider2D wall in walls)
            {
                float[] a = box.Bounds(), b = wall.Bounds();
                if (!Overlap(a, b))
                {
                    continue;
                }
                Shift(body.transform, axis, delta > 0 ? b[axis] - a[axis + 2] : b[axis + 2] - a[axis]);
                body.velocity = axis == 0 ? new Vector2(0, body.velocity.y) : new Vector2(body.velocity.x, 0);
            }
        }

        static void Shift(Transform t, int axis, float delta)
        {
            t.position = new Vector3(t.position.x + (axis == 0 ? delta : 0), t.position.y + (axis == 1 ? delta : 0), t.position.z);
        }

        // Boxes that only touch at an edge do not overlap.
        static bool Overlap(float[] a, float[] b) => a[0] < b[2] - 0.001f && b[0] < a[2] - 0.001f && a[1] < b[3] - 0.001f && b[1] < a[3] - 0.001f;
    }
}
