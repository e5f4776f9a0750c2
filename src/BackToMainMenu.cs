/*
 * Loads the scene at build index 0 when LoadScene is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackToMainMenu : MonoBehaviour
{
    public void LoadScene(int level)
    {
        SceneManager.LoadScene(0);
    }
}
