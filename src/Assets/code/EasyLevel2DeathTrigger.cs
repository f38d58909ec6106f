/*
 * Restarts by loading build-index scene 13 when a Respawn-tagged collider enters the trigger; a
 * Finish-tagged collider loads scene 2 instead.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EasyLevel2DeathTrigger : MonoBehaviour
{
    private SpriteRenderer sprite;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Respawn")
        {
            SceneManager.LoadScene(13);
        }
        if (other.tag == "Finish")
        {
            SceneManager.LoadScene(2);
        }
    }
}
