using UnityEngine;
using UnityEngine.SceneManagement;

public class pashalvldie : MonoBehaviour
{
    private SpriteRenderer sprite;
    private void OnTriggerEnter2D(Collider2D other)
    {
        // Respawn restarts scene 14, the one MenuUI.eventlvl loads.
        if (other.tag == "Respawn")
        {
            SceneManager.LoadScene(14);
        }
        // Finish goes to scene 15; MenuUI has no button for it.
        if (other.tag == "Finish")
        {
            SceneManager.LoadScene(15);
        }
    }
}
