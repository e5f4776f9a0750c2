/*
 * LoadScene switches to the scene at build index 1, replacing the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class HowToPlay : MonoBehaviour
{
    // Reference: https://gamedevbeginner.com/how-to-change-scenes-in-unity-with-code/
    public void LoadScene(int level)
    {
        SceneManager.LoadScene(1);
    }
}
