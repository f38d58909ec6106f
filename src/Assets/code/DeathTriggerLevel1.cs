/*
 * Reloads build-index scene 1 when a Respawn-tagged collider enters this trigger, and loads scene
 * 2 on a Finish-tagged one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DeathTriggerLevel1 : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Respawn")
        {
            SceneManager.LoadScene(1);
        }
        if (other.tag == "Finish")
        {
            SceneManager.LoadScene(2);
        }
    }
}
