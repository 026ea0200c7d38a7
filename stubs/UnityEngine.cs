// Stand-in of the Unity engine, which cannot run here: the members that the game's scripts call, as the engine
// runs them, with no rendering. Colliders are boxes of their position and localScale; rotations are not applied.
// Camera.ScreenPointToRay adds the screen point's x and y to the camera's position and looks along +Z.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static implicit operator bool(Object o) => (object)o != null;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            // Only the original's own components are copied, as shallow member copies, with no
            // Awake or OnEnable sent; Unity also copies the children and wakes the copied scripts.
            foreach (Component c in original.components.Skip(1))
            {
                Component clone = (Component)c.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = original.transform.localScale;
            return copy;
        }

        public static T FindObjectOfType<T>() => Live().OfType<T>().FirstOrDefault();

        internal static IEnumerable<Component> Live() => GameObject.All.Where(g => g.activeInHierarchy).SelectMany(g => g.components);
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> All = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            All.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public bool activeInHierarchy => activeSelf && (!transform.parent || transform.parent.gameObject.activeInHierarchy);

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            // Start and Update are never sent by this stub, unlike Unity, which runs them on its
            // own; here only SendMessage reaches them.
            if (c is MonoBehaviour script && activeInHierarchy)
            {
                Send(script, "Awake", null);
                Send(script, "OnEnable", null);
            }
            return c;
        }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            // Only this object's own scripts hear OnEnable or OnDisable, unlike Unity, which also
            // tells the scripts of children whose state changes.
            if (was != activeInHierarchy)
                SendMessage(value ? "OnEnable" : "OnDisable");
        }

        // Calls the named method, private ones too, on each script of the object.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
                Send(script, methodName, value);
        }

        static void Send(MonoBehaviour script, string methodName, object value)
        {
            MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
        }

        public static GameObject[] FindGameObjectsWithTag(string tag) => All.Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name => gameObject.name;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);

        public bool CompareTag(string tag) => gameObject.tag == tag;
    }

    public class Transform : Component
    {
        public Vector3 position, eulerAngles, localScale = new Vector3(1, 1, 1);
        public Quaternion rotation;
        readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                (parentTransform = value)?.children.Add(this);
            }
        }

        public Transform GetChild(int index) => children[index];

        /// <summary>
        /// Angles add up without wrapping into 0 to 360, unlike Unity's eulerAngles.
        /// </summary>
        public void Rotate(float x, float y, float z) => eulerAngles += new Vector3(x, y, z);

        public Vector3 TransformDirection(Vector3 direction) => direction;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Collider : Component
    {
        public bool isTrigger, enabled = true;
    }

    public class BoxCollider : Collider
    {
    }

    public class MeshCollider : Collider
    {
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class MeshRenderer : Component
    {
        public Material material = new Material();
    }

    public class Material
    {
        public Color color;
    }

    public class Camera : Behaviour
    {
        public static Camera main => Live().OfType<Camera>().FirstOrDefault(c => c.enabled && c.CompareTag("MainCamera"));

        public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = transform.position + new Vector3(position.x, position.y, 0), direction = Vector3.forward };
    }

    public static class Physics
    {
        // The nearest enabled collider on an active object that the ray meets within maxDistance.
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = new RaycastHit { distance = maxDistance };
            foreach (Collider c in Object.Live().OfType<Collider>().Where(c => c.enabled))
            {
                // A ray that starts inside a box hits it at distance 0, unlike Unity, which
                // ignores colliders around the ray's origin.
                float near = 0, far = hit.distance;
                for (int i = 0; i < 3; i++)
                {
                    float low = c.transform.position[i] - c.transform.localScale[i] / 2 - ray.origin[i];
                    float high = low + c.transform.localScale[i], d = ray.direction[i];
                    near = System.Math.Max(near, System.Math.Min(low / d, high / d));
                    far = System.Math.Min(far, System.Math.Max(low / d, high / d));
                }
                if (near <= far)
                    hit = new RaycastHit { point = ray.origin + ray.direction * near, distance = near, collider = c };
            }
            return hit.collider;
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public float distance;
        public Collider collider;
    }

    public struct Vector3
    {
        public static readonly Vector3 forward = new Vector3(0, 0, 1);
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float this[int i] => i == 0 ? x : i == 1 ? y : z;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public struct Quaternion
    {
    }

    public struct Color
    {
        public static readonly Color yellow = new Color { r = 1, g = 1, a = 1 };
        public float r, g, b, a;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
    }

    public static class Time
    {
        /// <summary>
        /// Fixed for every frame, unlike Unity, where it is the measured time of the last frame.
        /// </summary>
        public static float deltaTime = 0.02f;
    }

    public static class Debug
    {
        /// <summary>
        /// Writes to standard output, which the tests capture, unlike Unity's log.
        /// </summary>
        public static void Log(object message) => System.Console.WriteLine(message);

        public static void DrawRay(Vector3 start, Vector3 direction, Color color)
        {
        }
    }
}
