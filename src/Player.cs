/*
 * Slides the player along x toward a margin read from Game: positive x when dir is 0, mirrored to
 * negative x when dir is 1. Holding J or Right (F or Left on the left side) switches the target to
 * Game._rightMargin_Shi; releasing returns it to Game._rightMargin. Hitting an object named
 * Wall(Clone) plays the game-over sound, pushes the player to z 10 and loads GameOverScene 0.4 s
 * later.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class Player : MonoBehaviour
{
    [SerializeField, Header("移動速度")]
    private float speed;

    [SerializeField, Header("移動向き(右:0 左:1)"), Range(0, 1)]
    private int dir;

    [SerializeField, Header("効果音(SE)")]
    private AudioClip sound_game_over;

    private const int RIGHT = 0;
    private const int LEFT = 1;
    
    private const int GAMEOVER = 1;
    /// <summary>
    /// The step per frame is speed * 60 * deltaTime, so speed is units per frame at 60 fps. For
    /// example, speed 0.5 at deltaTime 0.02 moves 0.6 units, and MoveTowards never overshoots the
    /// target.
    /// </summary>
    private const int FPS = 60;


    private AudioSource audioSource;

    private int CheckGameOver = 0;
    // Start is called before the first frame update
    private void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    private void Update()
    {
        switch(dir)
        {
            case RIGHT:
                _MoveRight();
                break;
            case LEFT:
                _MoveLeft();
                break;
        }

        if (CheckGameOver == GAMEOVER)
        {
            // Rewritten every frame after a hit until the scene changes; x still follows the input
            // during that 0.4 s.
            transform.position = new Vector3(transform.position.x, transform.position.y, 10.0f);
        }
    }

    private void _MoveRight()
    {
        if (Input.GetKey(KeyCode.J) || Input.GetKey(KeyCode.RightArrow))
        {
            transform.position = Vector3.MoveTowards(transform.position, new Vector3(Game._rightMargin_Shi, transform.position.y, transform.position.z) ,speed * FPS * Time.deltaTime);
        }
        else
        {
            transform.position = Vector3.MoveTowards(transform.position, new Vector3(Game._rightMargin, transform.position.y, transform.position.z) ,speed * FPS * Time.deltaTime);
        }
    }

    private void _MoveLeft()
    {
        if (Input.GetKey(KeyCode.F) || Input.GetKey(KeyCode.LeftArrow))
        {
            transform.position = Vector3.MoveTowards(transform.position, new Vector3(-Game._rightMargin_Shi, transform.position.y, transform.position.z) ,speed * FPS * Time.deltaTime);
        }
        else
        {
            transform.position = Vector3.MoveTowards(transform.position, new Vector3(-Game._rightMargin, transform.position.y, transform.position.z) ,speed * FPS * Time.deltaTime);
        }
    }

    private void OnCollisionEnter(Collision collision)
    {
        // Matches the name Unity gives an instantiated copy of a prefab named Wall; other
        // colliders are ignored.
        if (collision.gameObject.name == "Wall(Clone)")
        {
            audioSource.PlayOneShot(sound_game_over);
            // Invoke finds GameOver by its name string, so renaming that method breaks the call
            // without a compile error.
            Invoke("GameOver", 0.4f);
            CheckGameOver = GAMEOVER;
        }
    }

    private void GameOver()
    {
        SceneManager.LoadScene("GameOverScene");
    }
}
