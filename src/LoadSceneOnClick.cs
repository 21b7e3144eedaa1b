/*
 * UI button handlers that switch directly to a scene chosen by build index or by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class LoadSceneOnClick : MonoBehaviour
{
  public GameObject loadingImage;

  public void LoadByIndex(int sceneIndex)
  {
      SceneManager.LoadScene(sceneIndex);
  }

  public void LoadScene(string level)
  {
      SceneManager.LoadScene(level);
  }
}
