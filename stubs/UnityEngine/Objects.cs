// Stand-in for the Unity engine, which can't run here: objects, components and assets, with only
// the members that the game's scripts use. Engine.cs runs their messages.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        /// <summary>As in Unity, an object reference is true when it is set.</summary>
        public static implicit operator bool(Object o) => !ReferenceEquals(o, null);
    }

    public class GameObject : Object
    {
        public bool active = true;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform => GetComponent<Transform>();

        /// <summary>Adds the component; a script's Awake runs at once.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            // Awake runs here even when the object is inactive, and OnEnable is never sent. Unity
            // runs Awake on an inactive object only once it is activated, and sends OnEnable as
            // well.
            if (component is MonoBehaviour script) Engine.Send(script, "Awake");
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>Calls the named method on every script of this object, as Unity does for
        /// OnTriggerEnter and OnTriggerExit.</summary>
        public void SendMessage(string methodName, object value)
        {
            // A method that no script has is skipped silently here. Unity's SendMessage, by
            // default, logs an error when no script receives it.
            foreach (var script in components.OfType<MonoBehaviour>().ToList()) Engine.Send(script, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public GUIText guiText => GetComponent<GUIText>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Animation animation => GetComponent<Animation>();
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        /// <summary>
        /// This returns nothing, unlike Unity's StartCoroutine, which returns a Coroutine.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Advance(routine);
        public static void print(object message) => Debug.Log(message);
    }

    /// <summary>Position, rotation and scale, each local to the parent when there is one.</summary>
    public class Transform : Component
    {
        Transform parentTransform;
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        /// <summary>A new parent keeps this object's world position and rotation, as in Unity.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                (Vector3 worldPosition, Quaternion worldRotation) = (position, rotation);
                parentTransform = value;
                (position, rotation) = (worldPosition, worldRotation);
            }
        }

        public Vector3 TransformPoint(Vector3 p)
        {
            p = localPosition + localRotation * new Vector3(p.x * localScale.x, p.y * localScale.y, p.z * localScale.z);
            return parent ? parent.TransformPoint(p) : p;
        }

        public Vector3 TransformPoint(float x, float y, float z) => TransformPoint(new Vector3(x, y, z));

        Vector3 InverseTransformPoint(Vector3 p)
        {
            p = Quaternion.Inverse(localRotation) * ((parent ? parent.InverseTransformPoint(p) : p) - localPosition);
            return new Vector3(p.x / localScale.x, p.y / localScale.y, p.z / localScale.z);
        }

        public Vector3 position
        {
            get => parent ? parent.TransformPoint(localPosition) : localPosition;
            set => localPosition = parent ? parent.InverseTransformPoint(value) : value;
        }

        public Quaternion rotation
        {
            get => parent ? parent.rotation * localRotation : localRotation;
            set => localRotation = parent ? Quaternion.Inverse(parent.rotation) * value : value;
        }

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value);
        }

        public Vector3 up => rotation * Vector3.up;

        /// <summary>Turns by the angles in degrees about this object's own axes.</summary>
        public void Rotate(float x, float y, float z) => localRotation = localRotation * Quaternion.Euler(x, y, z);

        public void LookAt(Transform target) => LookAt(target, Vector3.up);
        public void LookAt(Transform target, Vector3 worldUp) => rotation = Quaternion.LookRotation(target.position - position, worldUp);
    }

    public class Font : Object { }
    public class Material : Object { public Color color = Color.white; }
    public class Texture : Object { public int width, height; }
    public class Texture2D : Texture { }
    public class AudioClip : Object { }
    public class AnimationClip : Object { }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public Font font;
        public Vector2 pixelOffset;
        public Material material = new Material();
    }

    public class AudioSource : Behaviour
    {
        /// <summary>What PlayOneShot played, in order.</summary>
        public readonly List<AudioClip> played = new List<AudioClip>();
        public void PlayOneShot(AudioClip clip) => played.Add(clip);
    }

    public enum WrapMode { Default, Once, Loop, PingPong, ClampForever }
    public class AnimationState { public WrapMode wrapMode; }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public void AddClip(AnimationClip clip, string newName) => states[newName] = new AnimationState();
        public AnimationState this[string clipName] => states.GetValueOrDefault(clipName);
    }

    public class Camera : Behaviour { }

    /// <summary>A box collider: a box of the given size round its transform's position.</summary>
    public class Collider : Component
    {
        public bool enabled = true, isTrigger;
        public Vector3 size = Vector3.one;
    }

    public class ExecuteInEditMode : System.Attribute { }
}
