/*
 * Reloads build-index scene 10 when a Respawn-tagged collider enters the trigger; a Finish-tagged
 * collider loads scene 2 instead.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class dielvl7 : MonoBehaviour
{
    private SpriteRenderer sprite;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Respawn")
        {
            SceneManager.LoadScene(10);
        }
        if (other.tag == "Finish")
        {
            SceneManager.LoadScene(2);
        }
    }
}
