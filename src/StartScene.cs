/*
 * Drives the title menu of three entries (start, level select and ranking), whose index lives in
 * StartScreen._Mode. The arrow keys, or J and F, move that index every 0.15 s, and ChangeMode
 * recolours the labels. Space plays the enter sound, and 0.5 s later Mode loads the scene for
 * whatever index is set at that moment.
 */
using UnityEngine;

using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StartScene : MonoBehaviour
{
    /// <summary>
    /// Light blue marks the selected entry, white the rest.
    /// </summary>
    private Color color_selected = new Color(0.0f, 0.6666667f, 1.0f, 1.0f);
    private Color color_default = new Color(1, 1, 1, 1);

    [SerializeField, Header("効果音(SE)")]
    private AudioClip sound_select;

    [SerializeField, Header("決定音")]
    private AudioClip sound_enter;

    [SerializeField, Header("テキストオブジェクト")]
    public GameObject start_object, select_object ,ranking_object;

    /// <summary>
    /// ModeSelect steps by one, so these must stay consecutive from 0 to 2.
    /// </summary>
    private const int StartMode = 0;
    private const int SelectLevel = 1;
    private const int ShowRanking = 2;

    private const float pushTime = 0.15f;
    private float pushCount = 0.0f;

    /// <summary>
    /// Set to 1 after the first Space so only one delayed Mode call is queued.
    /// </summary>
    private int StartChecker = 0;

    private AudioSource audioSource;

    // Start is called before the first frame update
    private void Start()
    {
        audioSource = GetComponent<AudioSource>();
        
        StartScreen._Mode = StartMode;

        ChangeMode();
    }

    // Update is called once per frame
    private void Update()
    {
        pushCount += Time.deltaTime;

        if (StartChecker == 0 && Input.GetKey(KeyCode.Space))
        {
            audioSource.PlayOneShot(sound_enter);
            // Mode is found by name and reads StartScreen._Mode only when it runs, so arrow
            // presses during the 0.5 s still change the destination.
            Invoke("Mode", 0.5f);
            StartChecker = 1;
        }

        if (pushTime > pushCount) { return; }

        ModeSelect();
        ChangeMode();

        // Cleared on every step, pressed or not, so keys are read at most once per 0.15 s.
        pushCount = 0.0f;
    }

    private void InitMode()
    {
        Text text_start = start_object.GetComponent<Text>();
        Text text_level = select_object.GetComponent<Text>();
        Text text_ranking = ranking_object.GetComponent<Text>();

        text_start.color = color_default;
        text_level.color = color_default;
        text_ranking.color = color_default;
    }

    private void ChangeMode_Start()
    {
        Text text_start = start_object.GetComponent<Text>();

        text_start.color = color_selected;
    }

    private void ChangeMode_Level()
    {
        Text text_setting = select_object.GetComponent<Text>();

        text_setting.color = color_selected;
    }

    private void ChangeMode_Ranking()
    {
        Text text_ranking = ranking_object.GetComponent<Text>();

        text_ranking.color = color_selected;
    }

    private void ModeSelect()
    {
        // Up or J moves toward StartMode; at 0 nothing changes and no sound plays.
        if (Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.J))
        {
            if (StartScreen._Mode == StartMode)
            {
                return;
            }

            audioSource.PlayOneShot(sound_select);
            --StartScreen._Mode;

            return;
        }

        if (Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.F))
        {
            if (StartScreen._Mode == ShowRanking)
            {
                return;
            }

            audioSource.PlayOneShot(sound_select);
            ++StartScreen._Mode;

            return;
        }
    }

    private void Mode()
    {
        switch (StartScreen._Mode)
        {
            case StartMode:
                // Clears the run score before GameScene; the other entries keep it.
                GameScore._score = 0;
                SceneManager.LoadScene("GameScene");
                break;
            case SelectLevel:
                SceneManager.LoadScene("SettingScene");
                break;
            case ShowRanking:
                SceneManager.LoadScene("RankingScene");
                break;
            default:
                break;
        }
    }

    private void ChangeMode()
    {
        // InitMode whitens all three labels first so only one stays blue; an out-of-range mode
        // repaints nothing.
        switch (StartScreen._Mode)
        {
            case StartMode:
                InitMode();
                ChangeMode_Start();
                break;
            case SelectLevel:
                InitMode();
                ChangeMode_Level();     
                break;
            case ShowRanking:
                InitMode();
                ChangeMode_Ranking();
                break;
            default:
                break;
        }
    }
}
