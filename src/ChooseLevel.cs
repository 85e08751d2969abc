/*
 * Runs the difficulty-select screen by moving the shared Level._chooseLevel index between the five
 * difficulties, reading the arrow keys once per 0.1 s of held input. Each move plays a select
 * sound and repaints the labels. ChangeColor is the single repaint path: it resets every label
 * through InitColor, then enlarges and reddens only the chosen one. The index lives in the static
 * Level class, so the choice survives scene loads and is read by Wall, RotateCamera and SetScore.
 * Space returns to StartScene.
 */
using UnityEngine;

using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ChooseLevel : MonoBehaviour
{
    /// <summary>
    /// Red marks the chosen label and black every other one; only InitColor and the SetColor_
    /// methods apply these.
    /// </summary>
    private Color color_selected = new Color(0.8f, 0.0f, 0.0f, 1.0f);
    private Color color_not_selected = new Color(0.0f, 0.0f, 0.0f, 1.0f);

    /// <summary>
    /// Indices 0 to 4 stored in Level._chooseLevel; they must equal the same constants in Wall,
    /// SetScore and RotateCamera, which switch on that field.
    /// </summary>
    private const int LITE = 0;
    private const int EASY = 1;
    private const int NORMAL = 2;
    private const int HARD = 3;
    private const int HELL = 4;

    [SerializeField, Header("効果音(SE")]
    private AudioClip sound_select;

    [SerializeField, Header("テキストオブジェクト")]
    public GameObject _lite, _easy, _normal, _hard, _hell;

    /// <summary>
    /// Unselected labels use 120, except HELL at 180. Selecting adds 60, so a chosen LITE becomes
    /// 180 and a chosen HELL 240.
    /// </summary>
    private const int FONT_SIZE_DEFAULT = 120;
    private const int FONT_SIZE_HELL = 180;

    private const int FONT_SIZE_SELECTED = 60;


    private AudioSource audioSource;

    /// <summary>
    /// pushCount accumulates seconds and is cleared after every accepted step, so a held arrow
    /// moves the choice at most once per 0.1 s instead of once per frame.
    /// </summary>
    private float pushTime = 0.1f;
    private float pushCount = 0.0f;

    // Start is called before the first frame update
    private void Start()
    {
        // Needs an AudioSource on the same GameObject for the PlayOneShot calls below.
        audioSource = GetComponent<AudioSource>();

        // Paints the index left by earlier visits (NORMAL on first launch) before any key is
        // pressed.
        ChangeColor();
    }

    // Update is called once per frame
    private void Update()
    {
        SelectLevel();
    }

    private void SelectLevel()
    {
        pushCount += Time.deltaTime;

        // Until 0.1 s has built up, neither the arrows nor Space are read.
        if (pushTime > pushCount) { return; }

        // The branches form an else-if chain, so each step only the first held direction counts,
        // in the order Up, Down, Right, Left.
        if (Input.GetKey(KeyCode.UpArrow))
        {
            // Together the four switches behave like a two-column grid: LITE and EASY on top,
            // NORMAL and HARD in the middle, HELL alone at the bottom.
            switch (Level._chooseLevel)
            {
                case LITE:
                    // 最上段なのでなんもしない
                    break;
                case EASY:
                    // 最上段なのでなんもしない
                    break;
                case NORMAL:
                    audioSource.PlayOneShot(sound_select);
                    Level._chooseLevel = LITE;
                    ChangeColor();
                    break;
                case HARD:
                    audioSource.PlayOneShot(sound_select);
                    Level._chooseLevel = EASY;
                    ChangeColor();
                    break;
                case HELL:
                    audioSource.PlayOneShot(sound_select);
                    Level._chooseLevel = HARD;
                    ChangeColor();
                    break;
                default:
                    break;
            }
        }

        else if (Input.GetKey(KeyCode.DownArrow))
        {
            // Down from either middle-row label lands on HELL, so both NORMAL and HARD map there.
            switch (Level._chooseLevel)
            {
                case HELL:
                    // 最下段なのでなんもしない
                    break;
                case LITE:
                    audioSource.PlayOneShot(sound_select);
                    Level._chooseLevel = NORMAL;
                    ChangeColor();
                    break;
                case EASY:
                    audioSource.PlayOneShot(sound_select);
                    Level._chooseLevel = HARD;
                    ChangeColor();
                    break;
                case NORMAL:
                    audioSource.PlayOneShot(sound_select);
                    Level._chooseLevel = HELL;
                    ChangeColor();
                    break;
                case HARD:
                    audioSource.PlayOneShot(sound_select);
                    Level._chooseLevel = HELL;
                    ChangeColor();
                    break;
                default:
                    break;
            }
        }

        else if (Input.GetKey(KeyCode.RightArrow))
        {
            // EASY and HARD, the right column, fall to default and stay put; Right from HELL goes
            // to HARD.
            switch (Level._chooseLevel)
            {
                case LITE:
                    audioSource.PlayOneShot(sound_select);
                    Level._chooseLevel = EASY;
                    ChangeColor();
                    break;
                case NORMAL:
                    audioSource.PlayOneShot(sound_select);
                    Level._chooseLevel = HARD;
                    ChangeColor();
                    break;
                case HELL:
                    audioSource.PlayOneShot(sound_select);
                    Level._chooseLevel = HARD;
                    ChangeColor();
                    break;
                default:
                    break;
            }
        }

        else if (Input.GetKey(KeyCode.LeftArrow))
        {
            // Left from HELL picks NORMAL, the mirror of Right picking HARD; NORMAL has no case
            // and stays.
            switch (Level._chooseLevel)
            {
                case LITE:
                    // 最左なのでなんもしない
                    break;
                case EASY:
                    audioSource.PlayOneShot(sound_select);
                    Level._chooseLevel = LITE;
                    ChangeColor();
                    break;
                case HARD:
                    audioSource.PlayOneShot(sound_select);
                    Level._chooseLevel = NORMAL;
                    ChangeColor();
                    break;
                case HELL:
                    audioSource.PlayOneShot(sound_select);
                    Level._chooseLevel = NORMAL;
                    ChangeColor();
                    break;
                default:
                    break;
            }
        }

        // Checked after the arrows and only once the delay has passed; the index chosen so far
        // stays in Level for later scenes.
        if (Input.GetKey(KeyCode.Space))
        {
            SceneManager.LoadScene("StartScene");
        }

        // Cleared even when no key was held, so the next read happens at least 0.1 s later.
        pushCount = 0.0f;
    }

    /// <summary>
    /// Resets all five labels to black and their base sizes. ChangeColor runs this before each
    /// SetColor_ call so the +60 never piles up.
    /// </summary>
    private void InitColor()
    {
        Text text_Lite = _lite.GetComponent<Text>();
        Text text_Easy = _easy.GetComponent<Text>();
        Text text_Normal = _normal.GetComponent<Text>();
        Text text_Hard = _hard.GetComponent<Text>();
        Text text_Hell = _hell.GetComponent<Text>();

        text_Lite.color = color_not_selected;
        text_Easy.color = color_not_selected;
        text_Normal.color = color_not_selected;
        text_Hard.color = color_not_selected;
        text_Hell.color = color_not_selected;

        text_Lite.fontSize = FONT_SIZE_DEFAULT;
        text_Easy.fontSize = FONT_SIZE_DEFAULT;
        text_Normal.fontSize = FONT_SIZE_DEFAULT;
        text_Hard.fontSize = FONT_SIZE_DEFAULT;
        text_Hell.fontSize = FONT_SIZE_HELL;
    }

    private void ChangeColor()
    {
        // A value outside 0 to 4 hits default and leaves the labels as they were.
        switch (Level._chooseLevel)
        {
            case LITE:
                InitColor();
                SetColor_Lite();
                break;
            case EASY:
                InitColor();
                SetColor_Easy();
                break;
            case NORMAL:
                InitColor();
                SetColor_Normal();
                break;
            case HARD:
                InitColor();
                SetColor_Hard();
                break;
            case HELL:
                InitColor();
                SetColor_Hell();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Like the other SetColor_ methods, this adds to the size InitColor just set rather than
    /// assigning it, so it must follow InitColor; two calls in a row would leave LITE at 240.
    /// </summary>
    private void SetColor_Lite()
    {
        Text text_Lite = _lite.GetComponent<Text>();

        text_Lite.color = color_selected;

        text_Lite.fontSize += FONT_SIZE_SELECTED;
    }

    private void SetColor_Easy()
    {
        Text text_Easy = _easy.GetComponent<Text>();

        text_Easy.color = color_selected;

        text_Easy.fontSize += FONT_SIZE_SELECTED;
    }

    private void SetColor_Normal()
    {
        Text text_Normal = _normal.GetComponent<Text>();

        text_Normal.color = color_selected;

        text_Normal.fontSize += FONT_SIZE_SELECTED;
    }

    private void SetColor_Hard()
    {
        Text text_Hard = _hard.GetComponent<Text>();

        text_Hard.color = color_selected;

        text_Hard.fontSize += FONT_SIZE_SELECTED;
    }

    private void SetColor_Hell()
    {
        Text text_Hell = _hell.GetComponent<Text>();

        text_Hell.color = color_selected;

        text_Hell.fontSize += FONT_SIZE_SELECTED;
    }
}
