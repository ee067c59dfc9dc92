/*
 * Loads the scene named in sceneToLoad when this object is clicked, replacing the currently loaded
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneSwitchOnClick : MonoBehaviour
{
    [Tooltip("Имя сцены для загрузки (должно совпадать с именем файла .unity)")]
    public string sceneToLoad = "MainScene"; 

    public void OnMouseDown()
    {
        SceneManager.LoadScene(sceneToLoad);
    }
}
