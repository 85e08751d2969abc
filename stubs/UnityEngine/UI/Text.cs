// Stand-in for the Unity engine: a UI label.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text = "";
    public Color color = new Color(0, 0, 0, 1);
    public int fontSize = 14;
}
