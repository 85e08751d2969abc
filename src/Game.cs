using UnityEngine;

/// <summary>
/// Holds the lanes and the fall line of GameScene and spawns the walls: every interval a pair, one
/// on each side, each in its side's resting or shifted lane.
/// </summary>
public class Game : MonoBehaviour
{
    /// <summary>
    /// x of the right player's resting lane and of the lane it shifts to while J is held; the left
    /// side mirrors both with negative values.
    /// </summary>
    public static float _rightMargin = 1.5f;
    public static float _rightMargin_Shi = 4.5f;

    /// <summary>
    /// z behind the players where a wall is counted and destroyed; walls start far out on +z.
    /// </summary>
    public static float _FallLine = -10.0f;

    private const float SPAWN_Z = 100.0f;

    [SerializeField, Header("壁")]
    private GameObject _wall;

    [SerializeField, Header("出現間隔")]
    private float _interval;

    private float _timeCount = 0.0f;

    // Update is called once per frame
    private void Update()
    {
        _timeCount += Time.deltaTime;

        if (_interval > _timeCount) { return; }

        _Spawn(_GetLane());
        _Spawn(-_GetLane());

        _timeCount = 0.0f;
    }

    private float _GetLane()
    {
        // Range(0, 2) gives 0 or 1: the resting lane or the shifted one.
        if (UnityEngine.Random.Range(0, 2) == 0)
        {
            return _rightMargin;
        }

        return _rightMargin_Shi;
    }

    private void _Spawn(float x)
    {
        GameObject wall = Instantiate(_wall);

        wall.transform.position = new Vector3(x, 0.0f, SPAWN_Z);
    }
}
