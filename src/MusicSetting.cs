/*
 * Lets two sliders set music and sound volume: each slider starts from its saved pref (0.25 if
 * none), drives its AudioSource every frame, and VolumePrefs saves both.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicSetting : MonoBehaviour
{
    public AudioSource music, sound;
    public Slider volume, volume2;



    void Start()
    {
        volume.value = PlayerPrefs.GetFloat("MusicVolume" , 0.25f);
        volume2.value = PlayerPrefs.GetFloat("Soundvolume" , 0.25f);
    }

    // Update is called once per frame
    void Update()
    {
        music.volume = volume.value ;
        sound.volume = volume2.value ;

    }

    public void VolumePrefs()
    {
        // The keys must match MusicManager's reads exactly, including the lowercase v in
        // Soundvolume.
        PlayerPrefs.SetFloat("MusicVolume" , music.volume);
        PlayerPrefs.SetFloat("Soundvolume" , sound.volume);
    }
}
