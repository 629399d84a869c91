// Stand-in for the Unity engine: UI, audio, rendering, camera and 2D physics components, with no renderer, sound device or physics engine.
using System.Collections.Generic;

namespace UnityEngine
{
    public class TextMesh : Component
    {
        public string text = "";
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true once Play is called, even with no clip. In Unity it turns false
        /// when the clip ends, and Play does nothing without a clip.
        /// </summary>
        public void Play() { isPlaying = true; }
    }

    public static class Shader
    {
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        public static int PropertyToID(string name)
        {
            if (!ids.TryGetValue(name, out int id)) ids[name] = id = ids.Count + 1;
            return id;
        }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        readonly Dictionary<int, float> floats = new Dictionary<int, float>();

        public Material(string name) { this.name = name; }
        public Material(Material source) : this(source.name)
        {
            foreach (var p in source.offsets) offsets[p.Key] = p.Value;
            foreach (var p in source.floats) floats[p.Key] = p.Value;
        }

        public Vector2 GetTextureOffset(string name) { return offsets.TryGetValue(name, out Vector2 v) ? v : Vector2.zero; }
        public void SetTextureOffset(string name, Vector2 value) { offsets[name] = value; }
        public void SetFloat(int nameID, float value) { floats[nameID] = value; }
        public float GetFloat(int nameID) { return floats.TryGetValue(nameID, out float v) ? v : 0f; }
    }

    public class Renderer : Component
    {
        Material instance;
        public Material sharedMaterial;

        /// <summary>The renderer's own copy of its shared material, made on first use.</summary>
        public Material material
        {
            get
            {
                if (instance == null) sharedMaterial = instance = new Material(sharedMaterial ?? new Material("Default"));
                return instance;
            }
        }
    }

    public class MeshRenderer : Renderer { }

    /// <summary>An orthographic 2D camera of pixelWidth x pixelHeight pixels.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public int pixelWidth = 1080, pixelHeight = 1920;

        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.objects)
                    if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() != null) return go.GetComponent<Camera>();
                return null;
            }
        }

        /// <summary>
        /// Every camera is treated as orthographic, unlike Unity, whose default camera is
        /// perspective. One pixel is 2 * orthographicSize / pixelHeight units on both axes, so
        /// (540, 960) maps to the camera's own x and y.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 pos)
        {
            float unit = 2f * orthographicSize / pixelHeight;
            Vector3 p = transform.position;
            return new Ray(new Vector3(p.x + (pos.x - pixelWidth / 2f) * unit, p.y + (pos.y - pixelHeight / 2f) * unit, p.z), new Vector3(0, 0, 1));
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        /// <summary>One with its transform's position.</summary>
        public Vector2 position
        {
            get { return transform.position; }
            set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
        }
    }

    /// <summary>A box of size around the transform's position plus offset.</summary>
    public class Collider2D : Behaviour
    {
        /// <summary>
        /// Collider2D is itself a box with a size here, unlike Unity, where Collider2D is abstract
        /// and size belongs to BoxCollider2D. Overlaps is strict, so touching edges do not count.
        /// </summary>
        public Vector2 size = Vector2.one;
        public Vector2 offset;

        internal bool Overlaps(Collider2D other)
        {
            Vector2 a = (Vector2)transform.position + offset, b = (Vector2)other.transform.position + other.offset;
            return System.Math.Abs(a.x - b.x) * 2 < size.x + other.size.x && System.Math.Abs(a.y - b.y) * 2 < size.y + other.size.y;
        }
    }

    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

    public class Rigidbody : Component
    {
        public Vector3 angularVelocity;
        public float maxAngularVelocity = 7f;

        /// <summary>Acceleration: angularVelocity changes by torque times the step, capped by maxAngularVelocity.</summary>
        public void AddRelativeTorque(Vector3 torque, ForceMode mode)
        {
            // mode is ignored and torque is applied along world axes, so every mode acts as
            // Acceleration. In Unity, the force mode, inertia and the body's rotation all change
            // the result.
            angularVelocity += torque * Time.deltaTime;
            if (angularVelocity.magnitude > maxAngularVelocity) angularVelocity = angularVelocity.normalized * maxAngularVelocity;
        }
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent<T0>
    {
        readonly List<System.Action<T0>> listeners = new List<System.Action<T0>>();
        public void AddListener(System.Action<T0> call) { listeners.Add(call); }
        public void Invoke(T0 arg) { foreach (var l in listeners.ToArray()) l(arg); }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Image : MonoBehaviour
    {
        float fill = 1f;
        /// <summary>Clamped to 0..1.</summary>
        public float fillAmount { get { return fill; } set { fill = Mathf.Clamp(value, 0f, 1f); } }
    }

    public class Scrollbar : MonoBehaviour
    {
        public float value;
    }

    public class Button : MonoBehaviour { }

    public class InputField : MonoBehaviour
    {
        public class SubmitEvent : Events.UnityEvent<string> { }
        public string text = "";
        public SubmitEvent onEndEdit = new SubmitEvent();
    }
}

namespace UnityEngine.Audio
{
    /// <summary>Holds the values of its exposed parameters; SetFloat of another name fails.</summary>
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> exposed = new Dictionary<string, float>();

        public AudioMixer(params string[] exposedParameters)
        {
            foreach (string p in exposedParameters) exposed[p] = 0f;
        }

        public bool SetFloat(string name, float value)
        {
            if (!exposed.ContainsKey(name)) return false;
            exposed[name] = value;
            return true;
        }

        public bool GetFloat(string name, out float value) { return exposed.TryGetValue(name, out value); }
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>Only so that the namespace exists; no script calls it.</summary>
    public class EventSystem : MonoBehaviour { }
}
