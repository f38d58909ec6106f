// Stands in for the Unity engine: only what the scripts call and what the host needs to drive them.
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Only a null check here; Unity also treats a destroyed object as false.
        /// </summary>
        public static implicit operator bool(Object o) => o is not null;
    }

    public class GameObject : Object
    {
        List<Component> components = new();
        public string tag = "Untagged";
        public int layer;
        public bool activeSelf = true;
        public Transform transform;

        public GameObject() => transform = AddComponent<Transform>();

        public void SetActive(bool value) => activeSelf = value;

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components)
            {
                // Runs even when the object is inactive, which Unity's SendMessage does not do.
                var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
    }

    public class MonoBehaviour : Component { }

    public class SpriteRenderer : Component { }

    public class Transform : Component
    {
        public Vector3 position;

        public void Translate(Vector3 translation) => position += translation;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 totalForce;

        public void AddForce(Vector2 force) => totalForce += force;
    }

    public class Collider2D : Component
    {
        public Collider2D() => Physics2D.colliders.Add(this);
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size;
    }

    public static class Physics2D
    {
        /// <summary>
        /// Every collider ever constructed stays in this list; only activeSelf removes one from
        /// queries.
        /// </summary>
        internal static List<Collider2D> colliders = new();

        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
        {
            foreach (var c in colliders)
            {
                Vector2 p = c.transform.position, half = c is BoxCollider2D box ? box.size * 0.5f : new Vector2(0, 0);
                float dx = Math.Max(Math.Abs(point.x - p.x) - half.x, 0), dy = Math.Max(Math.Abs(point.y - p.y) - half.y, 0);
                if (c.gameObject.activeSelf && (layerMask >> c.gameObject.layer & 1) == 1 && dx * dx + dy * dy <= radius * radius)
                {
                    return c;
                }
            }
            return null;
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) => (this.x, this.y) = (x, y);

        public Vector2 normalized => x == 0 && y == 0 ? this : this * (1 / MathF.Sqrt(x * x + y * y));

        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator *(Vector2 v, float d) => new Vector2(v.x * d, v.y * d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2})");
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

        public Vector3(float x, float y) : this(x, y, 0) { }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
    }

    public struct LayerMask
    {
        public int value;

        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
        public static implicit operator int(LayerMask mask) => mask.value;
    }

    public enum KeyCode { Space = 32 }

    public static class Input
    {
        public static Dictionary<string, float> axes = new();
        public static HashSet<KeyCode> keysDown = new();

        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);

        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
    }

    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.json";
        /// <summary>
        /// Loaded from a JSON file in the working directory, unlike Unity's per-platform storage.
        /// </summary>
        static Dictionary<string, string> values = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new();

        public static bool HasKey(string key) => values.ContainsKey(key);

        public static string GetString(string key) => values.GetValueOrDefault(key, "");

        public static void SetString(string key, string value) => values[key] = value;

        public static void Save() => File.WriteAllText(file, JsonSerializer.Serialize(values));

        public static void DeleteAll() => values.Clear();
    }

    public static class Application
    {
        public static event Action quitting;
        public static event Action<string> openingURL;

        /// <summary>
        /// Only raises quitting; Unity's Quit actually ends the player.
        /// </summary>
        public static void Quit() => quitting?.Invoke();

        public static void OpenURL(string url) => openingURL?.Invoke(url);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static event Action<int> loadingScene;

        /// <summary>
        /// Only raises the event for the host; Unity loads the scene itself.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) => loadingScene?.Invoke(sceneBuildIndex);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class InputField : Component
    {
        public Text textComponent;
    }
}
