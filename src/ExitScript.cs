using UnityEditor;
using UnityEngine;
public class ExitScript : MonoBehaviour
{
    public void Quit()
    {   
        EditorApplication.isPlaying = false;
    }
}
