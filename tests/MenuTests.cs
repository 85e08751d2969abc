/*
 * Drive the title menu and the difficulty grid through the Scene helpers, checking label colours
 * and sizes, recorded sounds and scene loads. Every test starts with Open, which resets the chosen
 * level, the score, the sound list and the scene. Frames returns the first scene loaded and stops
 * running there, so each assertion on a load also fixes the frame it happens on.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class MenuTests
{
    /// <summary>
    /// Color is a struct compared field by field, so these values must equal the floats the scripts
    /// set exactly.
    /// </summary>
    private static readonly Color BLUE = new Color(0.0f, 0.6666667f, 1.0f, 1.0f);
    private static readonly Color WHITE = new Color(1, 1, 1, 1);
    private static readonly Color RED = new Color(0.8f, 0.0f, 0.0f, 1.0f);
    private static readonly Color BLACK = new Color(0.0f, 0.0f, 0.0f, 1.0f);

    [Fact]
    public void TitleOpensTheChosenEntryHalfASecondAfterSpace()
    {
        Open("StartScene");
        Frames(10);
        Frames(10, KeyCode.DownArrow);
        Assert.Equal(BLUE, Label("Level select").color);
        Assert.Equal(WHITE, Label("Start").color);
        // The Space frame records both sounds at once but loads nothing yet.
        Assert.Null(Frames(1, KeyCode.Space));
        Assert.Equal(new[] { "select", "enter" }, AudioSource.played);
        Assert.Null(Frames(29));
        // The load comes on the 31st frame counted from the Space frame, that is 30 frames or half
        // a second later.
        Assert.Equal("SettingScene", Frames(1));
    }

    [Fact]
    public void TitleMenuEndsDoNotWrap()
    {
        Open("StartScene");
        // Holding UpArrow for half a second on the top entry leaves it blue and plays no sound.
        Frames(30, KeyCode.UpArrow);
        Assert.Equal(BLUE, Label("Start").color);
        Assert.Empty(AudioSource.played);
        Frames(60, KeyCode.F);
        Assert.Equal(BLUE, Label("Ranking").color);
        // Holding F for a full second ends on Ranking after exactly two select sounds, so the
        // bottom entry does not wrap.
        Assert.Equal(2, AudioSource.played.Count);
    }

    [Fact]
    public void StartClearsTheScore()
    {
        // Open seeds the score with 30 so that the reset is visible.
        Open("StartScene", score: 30);
        Frames(1, KeyCode.Space);
        Assert.Equal("GameScene", Frames(30));
        Assert.Equal(0, GameScore._score);
    }

    [Fact]
    public void ChosenDifficultyLastsIntoLaterScenes()
    {
        Open("SettingScene");
        Frames(10, KeyCode.UpArrow);
        // From the default NORMAL, Up moves to LITE and then Right moves to EASY.
        Frames(6, KeyCode.RightArrow);
        Assert.Equal(RED, Label("Easy").color);
        Assert.Equal(180, Label("Easy").fontSize);
        Assert.Equal("StartScene", Frames(6, KeyCode.Space));
        Assert.Equal(EASY, Level._chooseLevel);

        Frames(10, KeyCode.DownArrow);
        Frames(1, KeyCode.Space);
        Assert.Equal("SettingScene", Frames(30));
        // Engine.Load runs at the end of the frame, so the new scene needs one more frame for its
        // Start and Update before its labels are read.
        Frames(1);
        Assert.Equal(RED, Label("Easy").color);
        Assert.Equal(BLACK, Label("Normal").color);
    }

    /// <summary>
    /// The rows mirror the label positions: Lite and Easy on top, Normal and Hard in the middle,
    /// Hell alone at the bottom. Moves off the grid keep the current entry.
    /// </summary>
    [Theory]
    [InlineData(LITE, KeyCode.UpArrow, LITE)]
    [InlineData(EASY, KeyCode.UpArrow, EASY)]
    [InlineData(NORMAL, KeyCode.UpArrow, LITE)]
    [InlineData(HARD, KeyCode.UpArrow, EASY)]
    [InlineData(HELL, KeyCode.UpArrow, HARD)]
    [InlineData(LITE, KeyCode.DownArrow, NORMAL)]
    [InlineData(EASY, KeyCode.DownArrow, HARD)]
    [InlineData(NORMAL, KeyCode.DownArrow, HELL)]
    [InlineData(HARD, KeyCode.DownArrow, HELL)]
    [InlineData(HELL, KeyCode.DownArrow, HELL)]
    [InlineData(LITE, KeyCode.RightArrow, EASY)]
    [InlineData(EASY, KeyCode.RightArrow, EASY)]
    [InlineData(NORMAL, KeyCode.RightArrow, HARD)]
    [InlineData(HARD, KeyCode.RightArrow, HARD)]
    [InlineData(HELL, KeyCode.RightArrow, HARD)]
    [InlineData(LITE, KeyCode.LeftArrow, LITE)]
    [InlineData(EASY, KeyCode.LeftArrow, LITE)]
    [InlineData(NORMAL, KeyCode.LeftArrow, NORMAL)]
    [InlineData(HARD, KeyCode.LeftArrow, NORMAL)]
    [InlineData(HELL, KeyCode.LeftArrow, NORMAL)]
    public void DifficultyGridMovesOneStepEveryTenthOfASecond(int from, KeyCode key, int to)
    {
        Open("SettingScene", level: from);
        Frames(6, key);
        Assert.Equal(to, Level._chooseLevel);
        // The select sound is expected only when the entry actually changes.
        Assert.Equal(from != to, AudioSource.played.Contains("select"));
    }

    [Fact]
    public void HighlightIsRedAndSixtyLargerOnTheBaseSize()
    {
        Open("SettingScene", level: HELL);
        Frames(1);
        Assert.Equal(RED, Label("Hell").color);
        Assert.Equal(240, Label("Hell").fontSize);
        Assert.Equal(BLACK, Label("Hard").color);
        Assert.Equal(120, Label("Hard").fontSize);
        Frames(6, KeyCode.UpArrow);
        Assert.Equal(RED, Label("Hard").color);
        Assert.Equal(180, Label("Hard").fontSize);
        Assert.Equal(BLACK, Label("Hell").color);
        // Hell goes back to its own base size of 180, not 120.
        Assert.Equal(180, Label("Hell").fontSize);
    }
}
