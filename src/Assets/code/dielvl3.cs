/*
 * Reloads build-index scene 5 when a Respawn-tagged collider enters the trigger; a Finish-tagged
 * collider loads scene 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class dielvl3 : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Respawn")
        {
            SceneManager.LoadScene(5);
        }
        if (other.tag == "Finish")
        {
            SceneManager.LoadScene(2);
        }
    }
}
