/*
 * Shows the sound-settings label in English or Russian according to the static
 * Text1Language.Nextlanguage. Start reloads that code from PlayerPrefs key "language1", where a
 * missing key gives 1, and each Update re-applies it.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundtextSetting : MonoBehaviour
{
    private Text soundtextSetting;

    public bool English = true;
    public bool Russia = false;

    void Start()
    {
        Text1Language.Nextlanguage = PlayerPrefs.GetInt("language1", 1);
        soundtextSetting = GetComponent<Text>();
    }

    void Update()
    {
        // Polling every frame lets a change to the shared code from another script reach this
        // label on the next frame.
        if (Text1Language.Nextlanguage == 1)
        {
            English = true;
            EnglishLanguage();
        }
        if (Text1Language.Nextlanguage == 2)
        {
            Russia = true;
            RussiaLanguage();
        }
    }

    public void EnglishLanguage()
    {
        soundtextSetting.text = "Sounds";
        Russia = false;
        Text1Language.Nextlanguage = 1;
        // Values other than 1 or 2 never reach here, so they leave the label text unchanged.
        PlayerPrefs.SetInt("language1", Text1Language.Nextlanguage);
    }

    public void RussiaLanguage()
    {
        soundtextSetting.text = "Звуки";
        English = false;
        Text1Language.Nextlanguage = 2;
        // Storing 2 under "language1" makes every label script start in Russian the next time its
        // Start runs.
        PlayerPrefs.SetInt("language1", Text1Language.Nextlanguage);
    }
}
