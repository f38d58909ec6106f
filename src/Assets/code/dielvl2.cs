/*
 * Reloads build-index scene 3 when a Respawn-tagged collider enters the trigger; a Finish-tagged
 * collider advances to scene 4.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class dielvl2 : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Respawn")
        {
            SceneManager.LoadScene(3);
        }
        if (other.tag == "Finish")
        {
            SceneManager.LoadScene(4);
        }
    }
}
