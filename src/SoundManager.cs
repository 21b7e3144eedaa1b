using UnityEngine;
using UnityEngine.Audio;
using System;

[System.Serializable]
public class Sound
{
    public String name;

    // stores the sound clip
    public AudioClip clip;

    // creates slider to control entire scale of the sound
    [Range(0f, 1f)]
    public float volume;
    // controlls pitch of the sound
    [Range(.1f, 3f)]
    public float pitch;

    // allows sound to loop
    public bool loop;

    // allows interface for this varable. audio source tells the Unity how to play or pause the sound
    [HideInInspector]
    public AudioSource source;

}

/// <summary>
/// Persistent singleton that creates one AudioSource per configured Sound and plays sounds by name.
/// </summary>
public class SoundManager : MonoBehaviour
{
    // Manages audio in both scripts and inspector, can adjust this through the editor
    public Sound[] sounds;


    public static SoundManager instance;
    // Start is called before the first frame update
    void Awake()
    {

        // Sets up the singletone, makes sure this game manager is the only one in the scene 
        if (instance == null)
            instance = this;
        else
        {
            // Returning stops a duplicate from adding sources or persisting itself.
            Destroy(gameObject);
            return;
        }

        // goes through our sounds that are stored in the manager
        foreach(Sound s in sounds)
        {
            // we're going to add the source component to this game manager
            s.source = gameObject.AddComponent<AudioSource>();
            // from there select the sound clip to play
            s.source.clip = s.clip;

            // sets all these values from their inspector
            s.source.volume = s.volume;
            // Settings are copied once, so later edits to the Sound do not reach the source.
            s.source.pitch = s.pitch;
            s.source.loop = s.loop;
        }
        DontDestroyOnLoad(gameObject);
    }

    private void Start()
    {
        Play("Theme");
    }
    public void Play(string name)
    {
        // The first entry with a matching name wins. A missing name only logs a warning.
        Sound sound = Array.Find(sounds, s => s.name == name);
        if(sound == null)
        {
            Debug.LogWarning("Sound: " + name + " not found!");
            return;
        }
        sound.source.Play();
    }
}
