// Stand-in for the Unity engine: the frame loop that the engine runs around the scripts.
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

/// <summary>
/// Runs the frames of the running scene: Start before a behaviour's first Update, Update, the
/// Invokes whose time has come, contacts, then Destroy and LoadScene at the frame's end.
/// </summary>
public static class Engine
{
    /// <summary>
    /// The objects of the running scene; a GameObject joins it when made.
    /// </summary>
    public static readonly List<GameObject> objects = new List<GameObject>();

    /// <summary>
    /// Game time in seconds since the program started.
    /// </summary>
    public static double time;

    internal static string pendingScene;
    internal static readonly List<(MonoBehaviour target, string method, double due)> invokes = new();
    internal static readonly HashSet<GameObject> destroyed = new HashSet<GameObject>();
    private static readonly HashSet<(GameObject, GameObject)> touching = new();

    /// <summary>
    /// Runs one frame with the given keys held; returns the scene it loaded at its end, or null.
    /// </summary>
    public static string Frame(params KeyCode[] held)
    {
        Input.held = new HashSet<KeyCode>(held);
        time += Time.deltaTime;

        List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
        {
            behaviour.started = true;
            Call(behaviour, "Start");
        }
        foreach (MonoBehaviour behaviour in behaviours)
        {
            Call(behaviour, "Update");
        }

        foreach (var invoke in invokes.Where(i => i.due <= time).ToList())
        {
            invokes.Remove(invoke);
            Call(invoke.target, invoke.method);
        }

        Contacts();

        objects.RemoveAll(destroyed.Contains);
        destroyed.Clear();

        string scene = pendingScene;
        if (scene != null)
        {
            Load(scene);
        }
        return scene;
    }

    /// <summary>
    /// Drops every object of the running scene with its pending Invokes and builds the named one.
    /// </summary>
    public static void Load(string scene)
    {
        objects.Clear();
        invokes.Clear();
        touching.Clear();
        pendingScene = null;
        SceneManager.scenes[scene]();
    }

    /// <summary>
    /// Two objects with a BoxCollider touch when their boxes, centred on the position and sized by
    /// the scale, meet on every axis; both get OnCollisionEnter on the frame they begin to.
    /// </summary>
    private static void Contacts()
    {
        List<GameObject> boxes = objects.Where(o => o.GetComponent<BoxCollider>() != null).ToList();
        for (int i = 0; i < boxes.Count; i++)
        {
            for (int j = i + 1; j < boxes.Count; j++)
            {
                GameObject a = boxes[i], b = boxes[j];
                if (!Touch(a.transform, b.transform))
                {
                    touching.Remove((a, b));
                }
                else if (touching.Add((a, b)))
                {
                    Collide(a, b);
                    Collide(b, a);
                }
            }
        }
    }

    private static bool Touch(Transform a, Transform b)
    {
        return Math.Abs(a.position.x - b.position.x) * 2 <= a.localScale.x + b.localScale.x
            && Math.Abs(a.position.y - b.position.y) * 2 <= a.localScale.y + b.localScale.y
            && Math.Abs(a.position.z - b.position.z) * 2 <= a.localScale.z + b.localScale.z;
    }

    private static void Collide(GameObject self, GameObject other)
    {
        foreach (MonoBehaviour behaviour in self.components.OfType<MonoBehaviour>())
        {
            Call(behaviour, "OnCollisionEnter", new Collision { gameObject = other });
        }
    }

    /// <summary>
    /// Calls a behaviour's message by name, private ones too, as the engine does; a behaviour
    /// without it is passed over.
    /// </summary>
    private static void Call(MonoBehaviour behaviour, string method, params object[] args)
    {
        MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        info?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
    }
}
