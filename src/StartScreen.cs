/// <summary>
/// Holds the entry of the title menu the cursor is on; StartScene resets it to Start on opening.
/// </summary>
public static class StartScreen
{
    public static int _Mode = 0;
}
