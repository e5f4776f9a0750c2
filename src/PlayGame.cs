/*
 * Loads the scene at build index 3 when LoadScene is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayGame : MonoBehaviour
{
    public void LoadScene(int level)
    {
        SceneManager.LoadScene(3);
    }
}
