// A plain stand-in of the Unity engine, not the engine: the objects and components that the scripts
// in src/ use, written from their calls. Engine.cs runs the scenes and the frame loop.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
    public class Object {
        internal virtual bool Alive => true;

        // As in the engine, an object that has been destroyed compares equal to null.
        public static bool operator ==(Object a, Object b) {
            bool aNull = a is null || !a.Alive, bNull = b is null || !b.Alive;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
            GameObject copy = Engine.Copy(original, null);
            copy.transform.position = position;
            Engine.Wake(copy);
            return copy;
        }

        public static void Destroy(GameObject obj, float t = 0f) => Engine.pending.Add((obj, Time.time + t));

        public static void DontDestroyOnLoad(GameObject obj) => obj.kept = true;

        public static T[] FindObjectsOfType<T>() where T : Component =>
            Engine.scene.SelectMany(g => g.components.OfType<T>()).ToArray();
    }

    public sealed class GameObject : Object {
        public string name;
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene, removed, kept;

        internal override bool Alive => !removed;

        /// <summary>
        /// An object made while a scene is being built belongs to that scene; one made at any other
        /// time is a prefab, which is never woken, updated or found, only copied.
        /// </summary>
        public GameObject(string name = "GameObject") {
            this.name = name;
            transform = new Transform { gameObject = this };
            if (Engine.loading)
                Engine.Add(this);
        }

        public T AddComponent<T>() where T : Component, new() {
            T component = new T { gameObject = this };
            components.Add(component);
            if (inScene && !Engine.loading)
                Engine.Send(component, "Awake");
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T GetComponentInChildren<T>() where T : class =>
            GetComponent<T>() ?? transform.children.Select(c => c.gameObject.GetComponentInChildren<T>())
                .FirstOrDefault(found => found != null);

        public bool CompareTag(string tag) => this.tag == tag;

        public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.scene.Where(g => g.tag == tag).ToArray();
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        internal override bool Alive => gameObject is object && gameObject.Alive;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() where T : class => gameObject.GetComponentInChildren<T>();
        public bool CompareTag(string tag) => gameObject.CompareTag(tag);
        internal virtual Component Clone() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour {
        internal bool started;
    }

    public class Transform : Component {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        public Transform parent {
            get => parentTransform;
            set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
        }

        /// <summary>A child's position is its parent's plus its localPosition scaled by the parent's localScale.</summary>
        public Vector3 position {
            get => parent is null ? localPosition : parent.position + Scale(localPosition, parent.localScale, false);
            set => localPosition = parent is null ? value : Scale(value - parent.position, parent.localScale, true);
        }

        public void Translate(Vector3 translation) {
            position = position + translation;
        }

        private static Vector3 Scale(Vector3 v, Vector3 s, bool divide) =>
            divide ? new Vector3(v.x / s.x, v.y / s.y, v.z / s.z) : new Vector3(v.x * s.x, v.y * s.y, v.z * s.z);
    }

    public class Rigidbody2D : Component {
        public Vector2 velocity;
        internal Vector2 force;

        public void AddForce(Vector2 force) {
            this.force = this.force + force;
        }
    }

    public class Collider2D : Behaviour {
        public Vector2 size = new Vector2(1, 1);
    }

    public class CapsuleCollider2D : Collider2D { }

    public class SpriteRenderer : Component {
        public Color color;
    }

    public struct AnimatorStateInfo {
        public float length;
    }

    public class Animator : Component {
        /// <summary>The length of the current clip; clips are blank placeholders, so the scene sets it.</summary>
        public float clipLength;
        private Dictionary<string, bool> parameters;

        public void SetBool(string name, bool value) => (parameters ??= new Dictionary<string, bool>())[name] = value;
        public bool GetBool(string name) => parameters != null && parameters.TryGetValue(name, out bool value) && value;
        public void SetTrigger(string name) => SetBool(name, true);
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { length = clipLength };
    }

    public class Texture : Object { }

    /// <summary>A blank placeholder clip that plays for duration seconds of game time.</summary>
    public class MovieTexture : Texture {
        public float duration;
        private float end = -1;

        public bool isPlaying => Time.time < end;
        public void Play() => end = Time.time + duration;
        public void Stop() => end = -1;
    }
}
