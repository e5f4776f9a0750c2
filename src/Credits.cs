/*
 * Loads the scene at build index 2 when LoadScene is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class Credits : MonoBehaviour
{
    public void LoadScene(int level)
    {
        SceneManager.LoadScene(2);
    }
}
