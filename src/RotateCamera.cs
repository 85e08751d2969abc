using UnityEngine;
using UnityEngine.SceneManagement;

public class RotateCamera : MonoBehaviour
{
    [SerializeField, Header("回転速度")]
    private float _rotateSpeed;

    /// <summary>
    /// The same HELL value as in the other scripts; the camera only spins on the hardest
    /// difficulty.
    /// </summary>
    private const int HELL = 4;

    // Start is called before the first frame update
    private void Start()
    {

    }

    // Update is called once per frame
    private void Update()
    {
        if (Level._chooseLevel != HELL)
        {
            return;
        }
        else
        {
            _Rotate();
        }
    }

    private void _Rotate()
    {
        // Multiplying by deltaTime makes _rotateSpeed degrees per second about z.
        transform.Rotate(new Vector3(0, 0, _rotateSpeed) * Time.deltaTime);
    }
}
