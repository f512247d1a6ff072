/*
 * Plays menu music through one AudioSource and keeps a single instance alive across scene loads.
 * Awake makes the first instance the shared one, restores the saved mute choice and destroys any
 * later copy, so other scripts reach it through _instance. Muting is persisted under the "audioOn"
 * preference, while volume changes and fades last only for the session; Update applies a fade each
 * frame once its flag is set.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{

    public AudioSource musicAudioSource;
    public AudioClip mainTheme;
    private bool fadeIn;
    private bool fadeOut;
    public bool audioOn = true;

    private static AudioManager _audioManager;
    /// <summary>
    /// Stays null until an AudioManager's Awake has run; this getter never creates one.
    /// </summary>
    public static AudioManager _instance
    {
        get
        {
            return _audioManager;
        }
    }

    void Awake()
    {
        if (_audioManager != null && _audioManager != this)
        {
            Destroy(this.gameObject);
        }
        else
        {
            _audioManager = this;
            VerifyAudio();
            DontDestroyOnLoad(this.gameObject);
        }

    }

    void Update()
    {
        if (fadeIn)
        {
            // Raises volume by 0.1 per second while it is at or below 0.3, so a fade from 0 passes
            // 0.3 after about three seconds; fade-out lowers it at the same rate.
            if (musicAudioSource.volume <= 0.3f)
            {
                musicAudioSource.volume += 0.1f * Time.deltaTime;
            }
        }

        if (fadeOut)
        {
            if (musicAudioSource.volume >= 0)
            {
                musicAudioSource.volume -= 0.1f * Time.deltaTime;
            }
        }

    }

    //Toca audio do main menu
    public void PlayMainTheme()
    {
        // Volume is reset to full each time, which discards an earlier VolumeDown or fade; the
        // mute flag is left as it was.
        musicAudioSource.clip = mainTheme;
        VolumeUpMainTheme();
        musicAudioSource.Play();
    }

    //Para audio do main theme
    public void StopMainTheme()
    {
        musicAudioSource.Stop();
    }

    public void VolumeDownMainTheme()
    {
        musicAudioSource.volume = 0.1f;
    }

    public void VolumeUpMainTheme()
    {
        musicAudioSource.volume = 1f;
    }

    public void FadeInMusic()
    {
        fadeOut = false;
        fadeIn = true;
    }

    public void FadeOutMusic()
    {
        fadeIn = false;
        fadeOut = true;
    }

    public void PlayMusicAudio()
    {
        musicAudioSource.mute = false;
        audioOn = true;
        PlayerPrefs.SetString("audioOn", "true");


    }

    public void StopMusicAudio()
    {
        musicAudioSource.mute = true;
        audioOn = false;
        PlayerPrefs.SetString("audioOn", "false");


    }

    /// <summary>
    /// Any stored value other than "true" mutes the music; a missing or empty value unmutes it and
    /// stores "true".
    /// </summary>
    private void VerifyAudio()
    {
        //Verifica se tem playerprefs salvo (senao, primeira vez no jogo)
        if (PlayerPrefs.HasKey("audioOn") && PlayerPrefs.GetString("audioOn") != string.Empty)
        {
            if (PlayerPrefs.GetString("audioOn") == "true")
            {
                audioOn = true;
                PlayMusicAudio();
            }
            else
            {
                audioOn = false;
                StopMusicAudio();
            }
        }
        else
        {
            PlayMusicAudio();
            PlayerPrefs.SetString("audioOn", "true");
            this.audioOn = true;

        }
    }
}
