using UnityEngine;

public class MusicManager : MonoBehaviour
{
    public AudioSource music, sound;
    

    // Start is called before the first frame update
    void Start()
    {

        // Resets a time scale a pause menu may have left at zero before the scene reloaded.
        Time.timeScale = 1;

        // Keys and the 0.25 default must match MusicSetting, or saved volumes are read back wrong.
        music.volume = PlayerPrefs.GetFloat("MusicVolume", 0.25f);
        sound.volume = PlayerPrefs.GetFloat("Soundvolume", 0.25f);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
