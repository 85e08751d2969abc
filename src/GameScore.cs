/// <summary>
/// Holds the running game's score and rank across scenes. _score counts every wall that passes,
/// two per pair, and is halved wherever it is shown; _level is the rank that Score writes.
/// </summary>
public static class GameScore
{
    public static int _score = 0;

    public static int _level = 1;
}
