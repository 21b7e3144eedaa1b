#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;
public class ExitScript : MonoBehaviour
{
    public void Quit()
    {   
#if UNITY_EDITOR
        EditorApplication.isPlaying = false;
#else
        Application.Quit();
#endif
    }
}
