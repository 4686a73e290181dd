// Stand-in for the Unity engine, which can't run here: the frame loop that a host (the example or
// a test) drives, and the engine's static services, with only the members the game's scripts use.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The host's side: build a scene with new GameObject(...), then Step or Run.</summary>
    public static class Engine
    {
        public const float frameTime = 0.02f;
        /// <summary>The scene: every object made since the last Reset.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(IEnumerator routine, double resumeAt)> coroutines = new List<(IEnumerator, double)>();
        static double now;

        /// <summary>Empties the scene and puts the clock, screen, input and GUI back as at launch.</summary>
        public static void Reset()
        {
            objects.Clear();
            coroutines.Clear();
            now = Time.time = 0;
            Screen.SetResolution(800, 480, true);
            Screen.showCursor = true;
            Input.Clear();
            GUI.skin = new GUISkin();
            GUI.calls.Clear();
            Application.loadedLevelName = null;
        }

        /// <summary>One frame: FixedUpdate, Update, coroutines, then OnGUI.</summary>
        public static void Step()
        {
            Time.time = (float)now;
            Input.BeginFrame();
            Broadcast("FixedUpdate");
            Broadcast("Update");
            foreach (var entry in coroutines.ToList())
                if (entry.resumeAt <= now)
                {
                    coroutines.Remove(entry);
                    Advance(entry.routine);
                }
            GUI.BeginPass();
            Broadcast("OnGUI");
            now += frameTime;
        }

        public static void Run(float seconds)
        {
            for (int frames = (int)System.Math.Round(seconds / frameTime); frames > 0; frames--) Step();
        }

        static void Broadcast(string message)
        {
            foreach (var gameObject in objects.ToList())
                foreach (var script in gameObject.components.OfType<MonoBehaviour>().ToList())
                {
                    if (!gameObject.active || !script.enabled) continue;
                    if (!script.started)
                    {
                        script.started = true;
                        if (Send(script, "Start") is IEnumerator routine) Advance(routine);
                    }
                    Send(script, message);
                }
        }

        /// <summary>Calls the script's method of that name, private or not, if it has one.</summary>
        internal static object Send(MonoBehaviour script, string methodName, params object[] args)
        {
            var method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try { return method?.Invoke(script, method.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        /// <summary>Runs the routine up to its next yield: at once when it starts, as Unity does.</summary>
        internal static void Advance(IEnumerator routine)
        {
            if (!routine.MoveNext()) return;
            float wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
            // A yield resumes on a later frame; a wait resumes on the first frame its time has passed.
            coroutines.Add((routine, now + System.Math.Max(wait, frameTime / 2) - 1e-4));
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime => Engine.frameTime;
    }

    public static class Screen
    {
        public static int width { get; private set; }
        public static int height { get; private set; }
        public static bool showCursor;
        public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
    }

    public enum KeyCode { None, Return, B, N, Mouse0 }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position, deltaPosition;
        public float deltaTime;
    }

    /// <summary>What the host presses or touches is seen during the next frame only.</summary>
    public static class Input
    {
        static readonly HashSet<object> pressed = new HashSet<object>(), down = new HashSet<object>();
        static Touch[] nextTouches = new Touch[0];
        public static Vector3 mousePosition;
        public static Touch[] touches { get; private set; } = new Touch[0];
        public static int touchCount => touches.Length;

        public static void Press(KeyCode key) => pressed.Add(key);
        public static void PressButton(string buttonName) => pressed.Add(buttonName);
        public static void SetTouches(params Touch[] fingers) => nextTouches = fingers;
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);

        internal static void BeginFrame()
        {
            down.Clear();
            down.UnionWith(pressed);
            pressed.Clear();
            touches = nextTouches;
            nextTouches = new Touch[0];
        }

        internal static void Clear()
        {
            pressed.Clear();
            nextTouches = new Touch[0];
            BeginFrame();
            mousePosition = Vector3.zero;
        }
    }

    public enum RuntimePlatform { LinuxPlayer, IPhonePlayer }

    public static class Application
    {
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static string loadedLevelName { get; internal set; }

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Debug.Log("LoadLevel " + name);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }

    public struct RaycastHit
    {
        public float distance;
        public Vector3 point;
    }

    public static class Physics
    {
        /// <summary>The nearest point where the segment from start to end enters an enabled box
        /// collider, of an active object, that is not a trigger.</summary>
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit { distance = float.MaxValue };
            Vector3 d = end - start;
            foreach (var collider in Engine.objects.Where(o => o.active).Select(o => o.GetComponent<Collider>()))
            {
                if (!collider || !collider.enabled || collider.isTrigger) continue;
                System.Numerics.Vector3 s = start, step = d, min = collider.transform.position - collider.size / 2, max = min + (System.Numerics.Vector3)collider.size;
                float enter = 0, leave = 1;
                for (int axis = 0; axis < 3; axis++)
                {
                    if (System.Math.Abs(step[axis]) < 1e-7f) { if (s[axis] < min[axis] || s[axis] > max[axis]) leave = -1; continue; }
                    float t1 = (min[axis] - s[axis]) / step[axis], t2 = (max[axis] - s[axis]) / step[axis];
                    enter = System.Math.Max(enter, System.Math.Min(t1, t2));
                    leave = System.Math.Min(leave, System.Math.Max(t1, t2));
                }
                if (enter <= leave && enter * d.magnitude < hitInfo.distance)
                    hitInfo = new RaycastHit { distance = enter * d.magnitude, point = start + d * enter };
            }
            return hitInfo.distance < float.MaxValue;
        }
    }
}
