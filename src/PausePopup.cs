/*
 * Pause menu that stops game time while shown and puts the earlier time scale back when hidden.
 * Music and sound buttons store 1 or 0 in player prefs, default on, toggle the matching audio
 * object, then redraw the switches.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PausePopup : MonoBehaviour {

    public OnOff music;
    public OnOff sound;

    public GameObject goBgms;
    public GameObject goSounds;

    public Button resumeButton;

    public void onMusicOnClicked()
    {
        // Only acts when music is currently stored as off; a missing key counts as on.
        if (PlayerPrefs.GetInt("MUSIC", 1) == 0)
        {
            goBgms.SetActive(true);
            PlayerPrefs.SetInt("MUSIC", 1);
            ToggleOnOff();
        }
    }

    public void onMusicOffClicked()
    {
        if (PlayerPrefs.GetInt("MUSIC", 1) == 1)
        {
            goBgms.SetActive(false);
            PlayerPrefs.SetInt("MUSIC", 0);
            ToggleOnOff();
        }
    }

    public void onSoundOnClicked()
    {
        if (PlayerPrefs.GetInt("SOUND", 1) == 0)
        {
            goSounds.SetActive(true);
            PlayerPrefs.SetInt("SOUND", 1);
            ToggleOnOff();
        }
    }

    public void onSoundOffClicked()
    {
        if (PlayerPrefs.GetInt("SOUND", 1) == 1)
        {
            goSounds.SetActive(false);
            PlayerPrefs.SetInt("SOUND", 0);
            ToggleOnOff();
        }
    }

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // Runs the resume button's listeners, so Escape behaves exactly like clicking Resume.
            resumeButton.onClick.Invoke();
        }
    }

    private float lastTimeScale;
    void OnEnable()
    {
        // Saved so closing the popup returns to whatever speed was running, not necessarily 1.
        lastTimeScale = Time.timeScale;
        Time.timeScale = 0;
        ToggleOnOff();
    }

    void OnDisable()
    {
        Time.timeScale = lastTimeScale;
    }

    /// <summary>
    /// Shows the active image of the current state and the inactive image of the other, per switch.
    /// </summary>
    void ToggleOnOff()
    {
        bool musicIsOn = PlayerPrefs.GetInt("MUSIC", 1) == 1;
        music.onActive.SetActive(musicIsOn);
        music.onInactive.SetActive(!musicIsOn);
        music.offActive.SetActive(!musicIsOn);
        music.offInactive.SetActive(musicIsOn);

        bool soundIsOn = PlayerPrefs.GetInt("SOUND", 1) == 1;
        sound.onActive.SetActive(soundIsOn);
        sound.onInactive.SetActive(!soundIsOn);
        sound.offActive.SetActive(!soundIsOn);
        sound.offInactive.SetActive(soundIsOn);

    }
}
