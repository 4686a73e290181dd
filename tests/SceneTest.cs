/*
 * Shared base for the test classes. Its constructor resets the engine, sets every public static
 * field in the game's assembly back to its default, and captures console output. Static helpers
 * add components, read private fields, compare vectors and rects within a tolerance, and build
 * touches.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's and the scripts' state is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene, with the game's static flags cleared and the log captured.</summary>
public abstract class SceneTest
{
    /// <summary>
    /// Collects everything written to Console during the test, which is where the scripts' log
    /// output is read back.
    /// </summary>
    protected readonly StringWriter log = new StringWriter();

    protected SceneTest()
    {
        Engine.Reset();
        // Walks every type in the assembly holding MainMenu. Value-type fields get their default
        // through Activator (zero, false or a zero vector), and reference fields get null.
        foreach (var flag in typeof(MainMenu).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public)))
            flag.SetValue(null, flag.FieldType.IsValueType ? Activator.CreateInstance(flag.FieldType) : null);
        Console.SetOut(log);
    }

    protected static T Add<T>(string name = "GameObject") where T : Component, new() => new GameObject(name).AddComponent<T>();

    /// <summary>
    /// Looks the field up by name, public or not. A wrong name makes GetField return null, and the
    /// call then throws.
    /// </summary>
    protected static T Field<T>(object script, string name) =>
        (T)script.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(script);

    protected static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.05f) =>
        Assert.True(Vector3.Distance(expected, actual) < tolerance, $"expected {expected}, got {actual}");

    /// <summary>
    /// Adds up the four absolute differences, so 0.1 is the total allowed across x, y, width and
    /// height.
    /// </summary>
    protected static void Near(Rect expected, Rect actual) =>
        Assert.True(Math.Abs(expected.x - actual.x) + Math.Abs(expected.y - actual.y) + Math.Abs(expected.width - actual.width)
            + Math.Abs(expected.height - actual.height) < 0.1f, $"expected {expected}, got {actual}");

    /// <summary>
    /// dy is the finger's movement in this frame, and deltaTime is one engine frame.
    /// </summary>
    protected static Touch Finger(TouchPhase phase, float x, float y, float dy = 0) =>
        new Touch { phase = phase, position = new Vector2(x, y), deltaPosition = new Vector2(0, dy), deltaTime = Engine.frameTime };
}
