/*
 * Moves the object sideways each frame by the Horizontal axis, and adds 300 upward force on Space
 * only while a circle at groundCheck touches groundMask.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class jump : MonoBehaviour
{
    public float speed = 0.1f;
    public Rigidbody2D PlayerBody;
    private bool isGrounded;
    float groundRadius = 0.3f;
    public Transform groundCheck;
    public LayerMask groundMask;
    void Update()
    {
        transform.position += new Vector3(speed, 0, 0) * Input.GetAxis("Horizontal");

        // The 0.3-radius test runs every frame before the key check, so a jump uses this frame's
        // ground state.
        isGrounded = Physics2D.OverlapCircle (groundCheck.position, groundRadius, groundMask);

        if (Input.GetKeyDown (KeyCode.Space) && isGrounded) {
            PlayerBody.AddForce (new Vector2 (0, 300));
        } 
    }
}
