/*
 * Plays the BGM once at start. Each frame it turns the raw wall counter into the shown score (half
 * of GameScore._score) and a rank stored in GameScore._level, which Wall reads to speed up.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    [SerializeField, Header("BGM")]
    private AudioClip sound_bgm;

    [SerializeField, Header("テキストオブジェクト")]
    public GameObject score_object ,level_object;

    private AudioSource audioSource;

    // Start is called before the first frame update
    private void Start()
    {
        audioSource = GetComponent<AudioSource>();

        audioSource.PlayOneShot(sound_bgm);
    }

    // Update is called once per frame
    private void Update()
    {
        GameScore._level = roundDown();

        DrawScore();
        DrawLevel();
    }

    /// <summary>
    /// Both branches equal number / 10 + 1. For example, _score 47 gives number 23, then 23 % 10 =
    /// 3 and (23 - 3) / 10 = 2, so rank 3; zero gives rank 1.
    /// </summary>
    private int roundDown()
    {
        int number = GameScore._score/2;
        int num;
        
        if (number == 0)
        {
            return 1;
        }
        
        if (number % 10 == 0)
        {
            num = number/10;

            return num + 1;
        }
        
        num = (number - (number % 10))/10;

        return num + 1;
    }

    private void DrawScore()
    {
        int score = GameScore._score;

        score_object.GetComponent<Text>().text = "Score:" + ( score / 2 ).ToString();
    }


    private void DrawLevel()
    {
        int level = GameScore._level;

        level_object.GetComponent<Text>().text = "Rank:" + level.ToString();
    }
}
