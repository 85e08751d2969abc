/*
 * Check GameOverScene's rolling result, the score saved into the chosen difficulty's file and the
 * pulsing high-score label, then RankingScene's browsing and reset. Open copies the score files
 * into a fresh temporary folder, so the writes in one test never reach another.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class ScoreTests
{
    [Fact]
    public void GameOverRollsThenRecordsAndShowsTheScore()
    {
        Open("GameOverScene", score: 10);
        // Holding Space during the one-second roll neither skips it nor leaves the scene.
        Assert.Null(Frames(60, KeyCode.Space));
        Assert.Matches(@"^Score:\d{3} $", Label("Result").text);
        Assert.Equal(new[] { "roll" }, AudioSource.played);
        Frames(1);
        Assert.Equal("Score:5 ", Label("Result").text);
        Assert.Equal("result", AudioSource.played.Last());
        // The halved score 5 enters the Normal file, the default level, and leaves Hard untouched.
        Assert.Equal("5 0 0", Scores("Normal"));
        Assert.Equal("0 0 0", Scores("Hard"));
        Frames(59);
        Assert.Equal("", Label("HighScore").text);
        Frames(1);
        Assert.Equal("#HighScore!", Label("HighScore").text);
        // The label pulses smoothly, across the wrap of a full turn too.
        int[] sizes = Enumerable.Range(0, 240).Select(_ => { Frames(1); return Label("HighScore").fontSize; }).ToArray();
        // A step of at most one size per frame, checked over 240 frames, shows that the pulse has
        // no jump.
        Assert.All(sizes.Zip(sizes.Skip(1)), pair => Assert.InRange(pair.Second - pair.First, -1, 1));
        Assert.Equal("StartScene", Frames(1, KeyCode.Space));
    }

    [Theory]
    [InlineData(20, "10 9 5", "#HighScore!")]
    [InlineData(14, "9 7 5", "")]
    [InlineData(6, "9 5 3", "")]
    [InlineData(18, "9 5 2", "")]
    [InlineData(10, "9 5 2", "")]
    [InlineData(2, "9 5 2", "")]
    public void ScoreGoesIntoTheTopThreeOfTheChosenDifficulty(int score, string scores, string message)
    {
        // Scores are compared against their halves: 20 becomes 10, a new first place, while 18
        // becomes 9, which ties the top and changes nothing.
        Open("GameOverScene", level: HELL, score: score);
        WriteScores("Hell", "9 5 2");
        Frames(121);
        Assert.Equal(scores, Scores("Hell"));
        Assert.Equal(message, Label("HighScore").text);
    }

    [Fact]
    public void RankingListsADifficultyAndSwitchesWithLeftAndRight()
    {
        Open("RankingScene", level: LITE);
        WriteScores("Normal", "7 4 1");
        WriteScores("Hard", "9 8 3");
        Frames(20);
        // The ranking opens on Normal although LITE was chosen for play.
        Assert.Equal("Normal", Label("Level").text);
        Assert.Equal(new[] { "No1:7", "No2:4", "No3:1" }, new[] { Label("No1").text, Label("No2").text, Label("No3").text });
        // The labels show the switch from the next frame on.
        Frames(1, KeyCode.RightArrow);
        Frames(1);
        Assert.Equal("Hard", Label("Level").text);
        Assert.Equal("No1:9", Label("No1").text);
        Frames(40, KeyCode.RightArrow);
        Assert.Equal("Hell", Label("Level").text);
        // Left moves from Hell back to Hard, and I, N, T and P held together clear only the shown
        // difficulty's file.
        Frames(18, KeyCode.LeftArrow);
        Frames(1, KeyCode.I, KeyCode.N, KeyCode.T, KeyCode.P);
        Assert.Equal("0 0 0", Scores("Hard"));
        Assert.Equal("No1:0", Label("No1").text);
        Assert.Equal("7 4 1", Scores("Normal"));
        Frames(80, KeyCode.LeftArrow);
        Assert.Equal("Lite", Label("Level").text);
        Assert.Equal("StartScene", Frames(1, KeyCode.Space));
    }
}
