/*
 * Shows the sound label in English or Russian according to the shared Text1Language.Nextlanguage,
 * which Start reloads from PlayerPrefs key "language1" with 1 as the default.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundText : MonoBehaviour
{
    private Text soundText;

    public bool English = true;
    public bool Russia = false;

    void Start()
    {
        Text1Language.Nextlanguage = PlayerPrefs.GetInt("language1", 1);
        soundText = GetComponent<Text>();
    }

    void Update()
    {
        // Only the codes 1 and 2 are handled; Update re-applies the matching language on every
        // frame.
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
        soundText.text = "Sound";
        Russia = false;
        Text1Language.Nextlanguage = 1;
        // The choice is written on every frame, and PlayerPrefs persists it for the next session
        // once it is saved or the application quits.
        PlayerPrefs.SetInt("language1", Text1Language.Nextlanguage);
    }

    public void RussiaLanguage()
    {
        soundText.text = "Звук";
        English = false;
        Text1Language.Nextlanguage = 2;
        PlayerPrefs.SetInt("language1", Text1Language.Nextlanguage);
    }
}
