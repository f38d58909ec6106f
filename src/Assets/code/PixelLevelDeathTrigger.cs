/*
 * Reloads build-index scene 7 when a Respawn-tagged collider enters the trigger and loads scene 2
 * when a Finish-tagged one does.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PixelLevelDeathTrigger : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Respawn")
        {
            SceneManager.LoadScene(7);
        }
        if (other.tag == "Finish")
        {
            SceneManager.LoadScene(2);
        }
    }
}
