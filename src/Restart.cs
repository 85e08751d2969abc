/*
 * Plays a score roulette on the game-over screen: for DirectionSecond * 60 frames a random number
 * flickers in the result text. Then the sound started in Start stops, the result sound plays and
 * the real score (GameScore._score / 2) is shown. DirectionChecker moves through STILL, ALREADY
 * and END once each, and only in END does Space clear the score and return to StartScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Restart : MonoBehaviour
{
    [SerializeField, Header("ルーレットの回る時間")]
    private float DirectionSecond = 1.0f;
    
    [SerializeField, Header("効果音(SE)")]
    private AudioClip _sound_result;

    public GameObject gameOverShowResult;

    private AudioSource audioSource;


    private const int STILL = 0;
    private const int ALREADY = 1;
    private const int END = 2;
    private const int FPS = 60;

    private int FrameCount;
    private int DirectionChecker;

    // Start is called before the first frame update
    private void Start()
    {
        audioSource = GetComponent<AudioSource>();
        audioSource.Play();
    }

    // Update is called once per frame
    private void Update()
    {
        _Restart();

        if (DirectionChecker == END)
        {
            return;
        }

        if (DirectionChecker == STILL)
        {
            Direction();
            
            return;
        }

        audioSource.Stop();
        audioSource.PlayOneShot(_sound_result);
        _DrawScore();

        DirectionChecker = END;
    }

    private void Direction()
    {
        ++FrameCount;

        // The number changes on every second frame, and the end check also runs only on those even
        // frames, so a limit of 45 ends the roulette at frame 46.
        if (FrameCount % 2 != 0)
        {
            return;
        }

        // The int overload excludes the upper bound, giving 100 to 999.
        int num =  UnityEngine.Random.Range(100, 1000);

        gameOverShowResult.GetComponent<Text>().text = "Score:" + num.ToString() + " ";

        if (FrameCount >= DirectionSecond * FPS)
        {
            DirectionChecker = ALREADY;
        }
    }

    private void _Restart()
    {
        if (DirectionChecker != END)
        {
            return;
        }

        if (Input.GetKey(KeyCode.Space))
        {
            // ゲーム進行スコアを初期化してスタート画面に移動
            GameScore._score = 0;
            SceneManager.LoadScene("StartScene");
        }
    }

    private void _DrawScore()
    {
        int score = GameScore._score / 2;
        
        gameOverShowResult.GetComponent<Text>().text = "Score:" + score.ToString() + " ";
    }

}
