// Stand-in for the Unity engine: values, input, time and the inspector's attributes.
namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

    /// <summary>
    /// Moves current toward target by at most maxDistanceDelta, never past it.
    /// </summary>
    public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
    {
        Vector3 delta = new Vector3(target.x - current.x, target.y - current.y, target.z - current.z);
        float distance = MathF.Sqrt(delta.x * delta.x + delta.y * delta.y + delta.z * delta.z);
        if (distance <= maxDistanceDelta)
        {
            return target;
        }
        return current + delta * (maxDistanceDelta / distance);
    }

    public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
}

public struct Color
{
    public float r, g, b, a;

    public Color(float r, float g, float b, float a)
    {
        this.r = r;
        this.g = g;
        this.b = b;
        this.a = a;
    }

    public override string ToString() => $"RGBA({r:0.000}, {g:0.000}, {b:0.000}, {a:0.000})";
}

public static class Mathf
{
    public const float Deg2Rad = MathF.PI / 180f;

    public static float Cos(float f) => MathF.Cos(f);
}

public static class Random
{
    private static readonly System.Random random = new System.Random();

    /// <summary>
    /// A whole number from min up to, not including, max.
    /// </summary>
    public static int Range(int min, int max) => random.Next(min, max);
}

public static class Time
{
    /// <summary>
    /// Every frame lasts 1/60 s.
    /// </summary>
    public static float deltaTime => 1.0f / 60.0f;
}

public static class Application
{
    /// <summary>
    /// The game's data folder: beside the built program, where StreamingAssets is copied.
    /// </summary>
    public static string dataPath = AppContext.BaseDirectory.TrimEnd('/', '\\');
}

public enum KeyCode
{
    Space, UpArrow, DownArrow, RightArrow, LeftArrow, F, I, J, N, P, T
}

public static class Input
{
    internal static HashSet<KeyCode> held = new HashSet<KeyCode>();

    /// <summary>
    /// Whether the key is held this frame.
    /// </summary>
    public static bool GetKey(KeyCode key) => held.Contains(key);
}

[AttributeUsage(AttributeTargets.Field)]
public class SerializeField : Attribute
{
}

[AttributeUsage(AttributeTargets.Field)]
public class HeaderAttribute : Attribute
{
    public HeaderAttribute(string header)
    {
    }
}

[AttributeUsage(AttributeTargets.Field)]
public class RangeAttribute : Attribute
{
    public RangeAttribute(float min, float max)
    {
    }
}
