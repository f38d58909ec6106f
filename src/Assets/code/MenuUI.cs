/*
 * Button handlers for the menus: each public method either loads one scene by build index, quits
 * the application or opens an external link.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuUI : MonoBehaviour
{
    public void Exit()
    {
        // Application.Quit has no effect while playing inside the Editor, only in a built player.
        Application.Quit(); // выход из игры
    }

    public void LoadMainMenu ()
    {
        SceneManager.LoadScene(0);
    }

    public void LoadLevel1 ()
    {
        SceneManager.LoadScene(1);
    }

    public void LoadLevel2 ()
    {
        // Level numbers and build indices do not line up: level 2 is index 3, level 3 is 5, and
        // the pixel level sits at 7 between levels 4 and 5.
        SceneManager.LoadScene(3);
    }

    public void LoadLevel3 ()
    {
        SceneManager.LoadScene(5);
    }

    public void LoadLevel4 ()
    {
        SceneManager.LoadScene(6);
    }

    public void LoadPixelLevel ()
    {
        SceneManager.LoadScene(7);
    }

    public void LoadLevel5 ()
    {
        SceneManager.LoadScene(8);
    }

    public void LoadLevel6 ()
    {
        SceneManager.LoadScene(9);
    }

    public void LoadLevel7 ()
    {
        SceneManager.LoadScene(10);
    }

    public void debug ()
    {
        SceneManager.LoadScene(11);
    }

    public void telegram ()
    {
        // Hands the address to the platform to open, usually in the default browser; no scene
        // change happens.
        Application.OpenURL("https://t.me/ExampleStudio");
    }

    public void tiktok ()
    {
        Application.OpenURL("http://tiktok.com/@examplestudio");
    }

    public void lvleasy1 ()
    {
        SceneManager.LoadScene(12);
    }

    public void lvleasy2 ()
    {
        SceneManager.LoadScene(13);
    }

    public void eventlvl ()
    {
        SceneManager.LoadScene(14);
    }

    public void LoadLevel16 ()
    {
        // Unlike the other level loaders, this method's name carries the build index itself, 16.
        SceneManager.LoadScene(16);
    }
    
}
