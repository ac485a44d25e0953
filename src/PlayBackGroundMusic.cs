/*
 * Keeps one background music player alive across scene loads and lets callers start or stop it.
 * The first instance to wake becomes the shared one, later copies destroy their own GameObject,
 * and the start and stop calls act only on the shared instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayBackGroundMusic : MonoBehaviour
{
    public static PlayBackGroundMusic Instance
    {
        get
        {
            return instance;
        }
    }
    static PlayBackGroundMusic instance = null;
    
    public AudioSource backgroundAudioMenu;

    private void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            // Returning here keeps a duplicate from being marked to survive scene loads.
            return;
        }
        else
        {
            instance = this;
        }

        DontDestroyOnLoad(this);//làm cho background audio không bị mất khi chuyển khỏi Scene
    }

    void Start()
    {
        startAudio();
    }

    public void startAudio()
    {
        if (instance != null && instance == this)
        {
            // Checking isPlaying keeps a repeat call from restarting the track from its beginning.
            if (!backgroundAudioMenu.isPlaying)
                backgroundAudioMenu.Play();
        }
    }

    public void stopAudio()
    {
        if (instance != null && instance == this)
        {
            if (backgroundAudioMenu.isPlaying)
                backgroundAudioMenu.Stop();
        }
    }
}
