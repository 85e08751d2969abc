/// <summary>
/// Holds the difficulty index shared across scenes, starting at NORMAL (2).
/// </summary>
public static class Level
{
    private const int NORMAL = 2;

    public static int _chooseLevel = NORMAL;
}
