/*
 * On the result screen, Start merges this run's score (GameScore._score / 2) once into the
 * three-line high-score file for Level._chooseLevel. It shows #HighScore! after 2 s only when the
 * score took first place. Update meanwhile pulses the message's font size along a cosine around
 * 80.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetScore : MonoBehaviour
{
    [SerializeField, Header("テキストオブジェクト")]
    Text _highScore;

    /// <summary>
    /// Degrees of _theta advanced per second; at 90, one full pulse lasts 4 s.
    /// </summary>
    [SerializeField, Header("フォントサイズ変更速度")]
    private float _DeltaSize = 90.0f;

    [SerializeField, Header("フォント変更範囲")]
    private int FONTSIZE_DELTA = 20;

    private float _theta = 0.0f;

    private const int LITE = 0;
    private const int EASY = 1;
    private const int NORMAL = 2;
    private const int HARD = 3;
    private const int HELL = 4;

    private const int DEFAULT_FONTSIZE = 80;

    private const string HIGH_SCORE_MESSAGE = "#HighScore!";
    private const string NONE = "";

    private const string LITE_SCORE_PATH      = @"/StreamingAssets/Lite_Score.txt";
    private const string EASY_SCORE_PATH      = @"/StreamingAssets/Easy_Score.txt";
    private const string NORMAL_SCORE_PATH    = @"/StreamingAssets/Normal_Score.txt";
    private const string HARD_SCORE_PATH      = @"/StreamingAssets/Hard_Score.txt";
    private const string HELL_SCORE_PATH      = @"/StreamingAssets/Hell_Score.txt";

    // Start is called before the first frame update
    private void Start()
    {
        _highScore.GetComponent<Text>().text = NONE;

        ScoreChange();
    }

    // Update is called once per frame
    private void Update()
    {
        // Theta counts degrees, so the pulse repeats once a full turn.
        if (_theta >= 360.0f)
        {
            _theta = 0.0f;
        }

        FontSize(_theta);

        _theta += _DeltaSize * Time.deltaTime;
    }

    private void FontSize(float theta)
    {
        // The cosine scaled by FONTSIZE_DELTA swings the size between 60 and 100 with the
        // defaults; the cast truncates toward zero.
        _highScore.GetComponent<Text>().fontSize = DEFAULT_FONTSIZE + (int)(Mathf.Cos(theta * Mathf.Deg2Rad) * FONTSIZE_DELTA);
    }

    private void ScoreChecker()
    {
        _highScore.GetComponent<Text>().text = HIGH_SCORE_MESSAGE;
    }

    private void ScoreChange()
    {
        // The file must hold at least three numeric lines, or int.Parse or the indexing below
        // throws.
        string[] scores = GetHighScore(GetLevel());

        int score = GameScore._score / 2;

        // Tiers are tried from the top, and only strict greater-than beats an entry, so a tie
        // writes nothing to that slot. With 50, 30, 10, a score of 40 gives 50, 40, 30.
        if (score > int.Parse(scores[0]))
        {
            System.IO.File.WriteAllLines(GetLevel(), ScoreChange_One(scores), System.Text.Encoding.GetEncoding("UTF-8"));
            
            Invoke("ScoreChecker" , 2.0f);

            return;
        }
        if(score > int.Parse(scores[1]))
        {
            // Reached only when score is at most scores[0], so this skips a score equal to the
            // first entry; the check below does the same for the second entry.
            if (score == int.Parse(scores[0]))
            {
                return;
            }
            
            System.IO.File.WriteAllLines(GetLevel(), ScoreChange_Two(scores), System.Text.Encoding.GetEncoding("UTF-8"));
            
            return;
        }
        if(score > int.Parse(scores[2]))
        {
            if (score == int.Parse(scores[1]))
            {
                return;
            }
            
            System.IO.File.WriteAllLines(GetLevel(), ScoreChange_Three(scores), System.Text.Encoding.GetEncoding("UTF-8"));

            return;
        }
    }

    /// <summary>
    /// Prepends the new score and shifts the old first and second down; the old third is dropped.
    /// </summary>
    private string[] ScoreChange_One(string[] _scores)
    {
        string[] newScore = new string[]{(GameScore._score / 2).ToString(), _scores[0], _scores[1]};
        
        return newScore;
    }

    private string[] ScoreChange_Two(string[] _scores)
    {
        string[] newScore = new string[]{_scores[0], (GameScore._score / 2).ToString(),  _scores[1]};
        
        return newScore;
    }

    private string[] ScoreChange_Three(string[] _scores)
    {
        string[] newScore = new string[]{_scores[0], _scores[1],  (GameScore._score / 2).ToString()};
        
        return newScore;
    }

    private string GetLevel()
    {
        // Uses the difficulty chosen before play, not the ranking screen's CurrentMode, so the
        // write goes to the file for the level just played.
        switch (Level._chooseLevel)
        {
            case LITE:
                return (Application.dataPath + LITE_SCORE_PATH);
            case EASY:
                return (Application.dataPath + EASY_SCORE_PATH);
            case NORMAL:
                return (Application.dataPath + NORMAL_SCORE_PATH);
            case HARD:
                return (Application.dataPath + HARD_SCORE_PATH);
            case HELL:
                return (Application.dataPath + HELL_SCORE_PATH);
            default:
                return null;
        }
    }

    private string[] GetHighScore(string path)
    {
        string[] scores = System.IO.File.ReadAllLines(path, System.Text.Encoding.GetEncoding("UTF-8"));

        return scores;
    }
}
