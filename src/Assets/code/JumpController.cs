/*
 * Moves the object sideways each frame by speed times the Horizontal axis, and adds a fixed 200
 * upward force to PlayerBody on Space or through jump.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class JumpController : MonoBehaviour
{
    public float speed = 0.1f;
    public Rigidbody2D PlayerBody;
    
    void Update()
    {
        // The transform is moved directly, so with speed 0.1 and the axis at most 1 a frame moves
        // at most 0.1 units, and pace follows frame rate.
        transform.position += new Vector3(speed, 0, 0) * Input.GetAxis("Horizontal");
        if (Input.GetKeyDown(KeyCode.Space)) {
            PlayerBody.AddForce (new Vector2(0, 200));
        } 
    }

    public void jump ()
    {
        PlayerBody.AddForce (new Vector2(0, 200));
    }
}
