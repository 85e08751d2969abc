/*
 * Moves a wall along z toward Game._FallLine at a base speed set by difficulty, multiplied by a
 * factor that grows with the rank. On reaching the line it adds one to GameScore._score and
 * destroys itself.
 */
using UnityEngine;

public class Wall : MonoBehaviour
{
    [SerializeField, Header("移動速度")]
    private float first_speed;

    [SerializeField, Header("加速度")]
    private float Acceleration;

    private float speed = 1.0f;

    private const int LITE = 0;
    private const int EASY = 1;
    private const int NORMAL = 2;
    private const int HARD = 3;
    private const int HELL = 4;

    private void SetLevel()
    {
        // Overrides the inspector value of first_speed; an index outside 0 to 4 keeps that value.
        switch(Level._chooseLevel)
        {
            case LITE:
                first_speed = 15.0f;
                break;
            case EASY:
                first_speed = 20.0f;
                break;
            case NORMAL:
                first_speed = 40.0f;
                break;
            case HARD:
                first_speed = 60.0f;
                break;
            case HELL:
                first_speed = 50.0f;
                break;
            default:
                break;
        }
    }

    // Start is called before the first frame update
    private void Start()
    {
        SetLevel();
    }

    // Update is called once per frame
    private void Update()
    {
        LevelUp();

        // Runs before _Move, so a wall reaching the line is counted on the following frame;
        // MoveTowards stops it exactly at the line, so the check still holds.
        checkPosition();

        _Move();
    }

    private void LevelUp()
    {
        if(GameScore._level < 2)
        {
            return;
        }

        // Rank 1 keeps the factor at 1. From rank 2 it becomes 1 + Acceleration / 10 * rank; for
        // example, Acceleration 2 at rank 3 gives 1.6.
        speed = 1 + (Acceleration / 10) * GameScore._level; 
    }

    private void _Move()
    {
        transform.position = Vector3.MoveTowards(transform.position, new Vector3(transform.position.x, transform.position.y, Game._FallLine), first_speed * Time.deltaTime * speed);            
    }

    private void checkPosition()
    {
        if (transform.position.z <= Game._FallLine)
        {
            ++GameScore._score;
            Destroy(this.gameObject);
        }
    }
}
