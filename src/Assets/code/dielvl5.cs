/*
 * Reloads build-index scene 8 when a Respawn-tagged collider enters the trigger; a Finish-tagged
 * collider loads scene 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class dielvl5 : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Respawn")
        {
            SceneManager.LoadScene(8);
        }
        if (other.tag == "Finish")
        {
            SceneManager.LoadScene(2);
        }
    }
}
