/*
 * Component with empty Start and Update, so attaching it changes nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class save : MonoBehaviour
{
    private void Start()
    {
        
    }
    
    void Update()
    {
        
    }
}
