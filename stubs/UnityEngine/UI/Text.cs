// Stand-in for the Unity engine: a UI label.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text;
    public Color color;
    public int fontSize;
}
