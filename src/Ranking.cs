/*
 * Shows the top three scores for one difficulty on the ranking screen and lets Left and Right step
 * through the five difficulties. The index lives in CurrentMode.CurrentLevel and is reset to
 * NORMAL on entry. Each frame ShowHighScore maps the index to a score file under
 * Application.dataPath, ShowScore re-reads that file, and SetScore writes the lines and level name
 * into the Text objects. Holding I, N, T and P together overwrites the current file with three
 * zeros; Space goes back to StartScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Ranking : MonoBehaviour
{
    [SerializeField, Header("レベル")]
    private GameObject _LEVEl;

    [SerializeField, Header("No1")]
    private GameObject score_No_1;

    [SerializeField, Header("No2")]
    private GameObject score_No_2;

    [SerializeField, Header("No3")]
    private GameObject score_No_3;

    private const int LITE = 0;
    private const int EASY = 1;
    private const int NORMAL = 2;
    private const int HARD = 3;
    private const int HELL = 4;

    private const float pushTime = 0.3f;
    private float pushCount = 0;

    /// <summary>
    /// Each file holds three lines, highest score first, in the layout SetScore writes; these paths
    /// must match SetScore's constants.
    /// </summary>
    private const string LITE_SCORE_PATH      = @"/StreamingAssets/Lite_Score.txt";
    private const string EASY_SCORE_PATH      = @"/StreamingAssets/Easy_Score.txt";
    private const string NORMAL_SCORE_PATH    = @"/StreamingAssets/Normal_Score.txt";
    private const string HARD_SCORE_PATH      = @"/StreamingAssets/Hard_Score.txt";
    private const string HELL_SCORE_PATH      = @"/StreamingAssets/Hell_Score.txt";
    // Start is called before the first frame update

    private void Start()
    {
        // Always opens on NORMAL, whatever difficulty was last played.
        CurrentMode.CurrentLevel = NORMAL;
    }

    /// <summary>
    /// Expects at most three lines: a fourth would step past the three-slot array, and missing
    /// lines stay null and show as the bare label.
    /// </summary>
    private void ShowScore(string path)
    {
        int cnt = 0;
        string[] scores = new string[3];
        string[] lines = System.IO.File.ReadAllLines(path, System.Text.Encoding.GetEncoding("UTF-8"));
        
        foreach (string line in lines)
        {
            scores[cnt] = line;
            cnt++;
        }

        SetScore(scores);
    }

    private void SetScore(string[] scores)
    {
        Text score_No3 = score_No_1.GetComponent<Text>();
        Text score_No2 = score_No_2.GetComponent<Text>();
        Text score_No1 = score_No_3.GetComponent<Text>();

        Text level = _LEVEl.GetComponent<Text>();

        // scores[0] is the top line of the file and is labelled No1.
        score_No3.text = "No3:" + scores[2];
        score_No2.text = "No2:" + scores[1];
        score_No1.text = "No1:" + scores[0];
        level.text = GetCurrentLevel();
    }

    private string GetCurrentLevel()
    {
        switch(CurrentMode.CurrentLevel)
        {
            case LITE:
                return "Lite";
            case EASY:
                return "Easy";
            case NORMAL:
                return "Normal";
            case HARD:
                return "Hard";
            case HELL:
                return "Hell";
            default:
                return null;
        }
    }

    private void Update()
    {
        if (Input.GetKey(KeyCode.Space))
        {
            SceneManager.LoadScene("StartScene");
        }

        // All four keys must be down in the same frame. The reset runs on every frame they stay
        // held and writes to the file for the level currently shown.
        if (Input.GetKey(KeyCode.I) && Input.GetKey(KeyCode.N) && Input.GetKey(KeyCode.T) && Input.GetKey(KeyCode.P))
        {
            InitScore();
        }

        pushCount += Time.deltaTime;
        
        // Runs every frame before the delay gate, so the file is re-read each frame and a level
        // change shows on the next frame.
        ShowHighScore();
        
        if (pushTime > pushCount)
        {
            return;
        }     

        LevelChange();
    }

    private void InitScore()
    {
        string[] scores = new string[3];

        scores[0] = "0";
        scores[1] = "0";
        scores[2] = "0";
        
        // Writes to the path for CurrentMode.CurrentLevel, which ShowHighScore reads later in the
        // same frame, so the zeros appear at once.
        System.IO.File.WriteAllLines(GetLevel(), scores, System.Text.Encoding.GetEncoding("UTF-8"));
    }

    private string GetLevel()
    {
        switch (CurrentMode.CurrentLevel)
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

    private void ShowHighScore()
    {
        switch(CurrentMode.CurrentLevel)
        {
            case LITE:
                ShowScore(Application.dataPath + LITE_SCORE_PATH);
                break;
            case EASY:
                ShowScore(Application.dataPath + EASY_SCORE_PATH);
                break;
            case NORMAL:
                ShowScore(Application.dataPath + NORMAL_SCORE_PATH);
                break;
            case HARD:
                ShowScore(Application.dataPath + HARD_SCORE_PATH);
                break;
            case HELL:
                ShowScore(Application.dataPath + HELL_SCORE_PATH);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Steps one level at a time along a line from LITE to HELL, with no wrap-around. pushCount is
    /// cleared only when an arrow is held, so after idling the first press acts at once and a held
    /// key repeats every 0.3 s.
    /// </summary>
    private void LevelChange()
    {
        if (Input.GetKey(KeyCode.RightArrow))
        {
            switch(CurrentMode.CurrentLevel)
            {
                case LITE:
                    CurrentMode.CurrentLevel = EASY;
                    break;
                case EASY:
                    CurrentMode.CurrentLevel = NORMAL;
                    break;
                case NORMAL:
                    CurrentMode.CurrentLevel = HARD;
                    break;
                case HARD:
                    CurrentMode.CurrentLevel = HELL;
                    break;
                case HELL:
                    break;
                default:
                    break;
            }
            pushCount = 0.0f;
            // Returning here means Right wins when both arrows are held.
            return;
        }

        if (Input.GetKey(KeyCode.LeftArrow))
        {
            switch(CurrentMode.CurrentLevel)
            {
                case EASY:
                    CurrentMode.CurrentLevel = LITE;
                    break;
                case NORMAL:
                    CurrentMode.CurrentLevel = EASY;
                    break;
                case HARD:
                    CurrentMode.CurrentLevel = NORMAL;
                    break;
                case HELL:
                    CurrentMode.CurrentLevel = HARD;
                    break;
                case LITE:
                    break;
                default:
                    break;
            }
            pushCount = 0.0f;
        }
    }
}
