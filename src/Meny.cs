/*
 * Loads a scene by its build index when ChangeScenes is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Meny : MonoBehaviour
{
    public void ChangeScenes(int sceneIndex)
    {
        SceneManager.LoadScene(sceneIndex);
    }
}
