// Stand-in for the Unity engine: objects, their components and behaviours.
namespace UnityEngine;

public class GameObject
{
    public string name;
    public readonly Transform transform = new Transform();
    internal readonly List<Component> components = new List<Component>();

    public GameObject(string name)
    {
        this.name = name;
        Engine.objects.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() where T : Component
    {
        return components.OfType<T>().FirstOrDefault();
    }
}

public class Transform
{
    public Vector3 position;

    /// <summary>
    /// The rotation as angles in degrees about x, y and z.
    /// </summary>
    public Vector3 eulerAngles;

    public Vector3 localScale = new Vector3(1, 1, 1);

    public void Rotate(Vector3 eulers)
    {
        eulerAngles = eulerAngles + eulers;
    }
}

public class Component
{
    public GameObject gameObject { get; internal set; }

    public Transform transform => gameObject.transform;

    public T GetComponent<T>() where T : Component
    {
        return gameObject.GetComponent<T>();
    }

    internal Component Clone()
    {
        return (Component)MemberwiseClone();
    }
}

public class MonoBehaviour : Component
{
    internal bool started;

    /// <summary>
    /// Calls the named method of this behaviour once the given game time has passed.
    /// </summary>
    public void Invoke(string methodName, float time)
    {
        Engine.invokes.Add((this, methodName, Engine.time + time));
    }

    public static void Destroy(GameObject obj)
    {
        Engine.destroyed.Add(obj);
    }

    /// <summary>
    /// Clones the object and its components into the running scene as "name(Clone)".
    /// </summary>
    public static GameObject Instantiate(GameObject original)
    {
        GameObject clone = new GameObject(original.name + "(Clone)");
        clone.transform.position = original.transform.position;
        clone.transform.eulerAngles = original.transform.eulerAngles;
        clone.transform.localScale = original.transform.localScale;
        foreach (Component component in original.components)
        {
            Component copy = component.Clone();
            copy.gameObject = clone;
            if (copy is MonoBehaviour behaviour)
            {
                behaviour.started = false;
            }
            clone.components.Add(copy);
        }
        return clone;
    }
}

/// <summary>
/// Marks an object whose box (position and scale) takes part in contacts.
/// </summary>
public class BoxCollider : Component
{
}

public class Collision
{
    public GameObject gameObject;
}
