/*
 * Replaces the current scene with the scene at build index 1 through SceneManager.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class SceneLoader : MonoBehaviour  {
    public void LoadGamePage()
    {
        SceneManager.LoadScene(1);
    }
}
