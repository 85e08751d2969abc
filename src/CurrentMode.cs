/// <summary>
/// Holds the difficulty the ranking screen shows, apart from the one chosen for play; Ranking
/// sets it to NORMAL on opening.
/// </summary>
public static class CurrentMode
{
    public static int CurrentLevel;
}
