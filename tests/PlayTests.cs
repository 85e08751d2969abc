/*
 * Run GameScene to check wall spawning, scoring, collision and game over, the rank and score
 * labels, wall speed, the lane shift of each player and the camera spin.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class PlayTests
{
    /// <summary>
    /// Instantiate names clones "Wall(Clone)", and the prefab is no longer in the list, so only
    /// spawned walls are counted.
    /// </summary>
    private static List<GameObject> Walls() => Engine.objects.Where(o => o.name == "Wall(Clone)").ToList();

    [Fact]
    public void PassedPairScoresAndATouchEndsTheGame()
    {
        Open("GameScene");
        Frames(61);
        Assert.Equal(2, Walls().Count);
        Assert.Equal("bgm", AudioSource.played.Single());

        // Dodges the first pair: a wall in a resting lane is met by shifting that side's player.
        KeyCode[] dodge = Walls().Where(w => Math.Abs(w.transform.position.x) == Game._rightMargin)
            .Select(w => w.transform.position.x > 0 ? KeyCode.J : KeyCode.F).ToArray();
        // Each player whose side has a wall in the resting lane shifts out of the way: J moves the
        // right player, F the left.
        Frames(170, dodge);
        Assert.Equal("Score:1", Label("ScoreText").text);

        // Resting players meet a later pair with a wall in a resting lane.
        for (int frame = 0; !AudioSource.played.Contains("gameover"); frame++)
        {
            // Lanes are random, so a pair may miss both resting players; 1200 frames (20 s) bounds
            // the wait.
            Assert.True(frame < 1200);
            Frames(1);
        }
        Assert.Null(Frames(23));
        // The load arrives on the 24th frame after the frame that played "gameover".
        Assert.Equal("GameOverScene", Frames(1));
    }

    [Theory]
    [InlineData(0, "Score:0", "Rank:1")]
    [InlineData(38, "Score:19", "Rank:2")]
    [InlineData(40, "Score:20", "Rank:3")]
    public void RankIsOneMoreThanATenthOfTheScore(int score, string shownScore, string shownRank)
    {
        Open("GameScene", score: score);
        Frames(1);
        // The shown score is half the seeded one, and the rank is one more than a tenth of it by
        // integer division: 38 becomes 19 and rank 2, 40 becomes 20 and rank 3.
        Assert.Equal(shownScore, Label("ScoreText").text);
        Assert.Equal(shownRank, Label("RankText").text);
    }

    [Theory]
    [InlineData(LITE, 0, 15.0f)]
    [InlineData(HELL, 0, 50.0f)]
    [InlineData(NORMAL, 40, 52.0f)]
    public void WallSpeedComesFromTheDifficultyAndTheRank(int level, int score, float perSecond)
    {
        Open("GameScene", level: level, score: score);
        Frames(62);
        float z = Walls()[0].transform.position.z;
        Frames(1);
        // The drop in z over one frame is compared to a sixtieth of the speed per second, to three
        // decimal places.
        Assert.Equal(perSecond / 60, z - Walls()[0].transform.position.z, 3);
    }

    [Fact]
    public void PlayersShiftOutwardWhileTheirKeyIsHeld()
    {
        Open("GameScene");
        Frames(10, KeyCode.J);
        Assert.Equal(Game._rightMargin_Shi, Object("Right Player").transform.position.x);
        Assert.Equal(-Game._rightMargin, Object("Left Player").transform.position.x);
        Frames(10, KeyCode.LeftArrow);
        Assert.Equal(Game._rightMargin, Object("Right Player").transform.position.x);
        Assert.Equal(-Game._rightMargin_Shi, Object("Left Player").transform.position.x);
        Frames(10);
        // Ten frames after the key is released, the left player is back in its resting lane.
        Assert.Equal(-Game._rightMargin, Object("Left Player").transform.position.x);
    }

    [Theory]
    [InlineData(HELL, 1.0f)]
    [InlineData(NORMAL, 0.0f)]
    public void CameraSpinsOnHellOnly(int level, float degrees)
    {
        Open("GameScene", level: level);
        Frames(2);
        // The expected 1.0 degree equals _rotateSpeed 30 times two frames of 1/60 s.
        Assert.Equal(degrees, Object("Main Camera").transform.eulerAngles.z, 3);
    }
}
