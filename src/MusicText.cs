/*
 * Shows the music label in English or Russian according to the shared Text1Language.Nextlanguage,
 * which Start reloads from PlayerPrefs key "language1" with 1 as the default.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicText : MonoBehaviour
{
    private Text musictext;

    public bool English = true;
    public bool Russia = false;

    void Start()
    {
        Text1Language.Nextlanguage = PlayerPrefs.GetInt("language1", 1);
        musictext = GetComponent<Text>();
    }

    void Update()
    {
        // Checked on every frame, so switching the shared code from any script relabels this text
        // on the next frame.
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
        musictext.text = "Music";
        Russia = false;
        // Setting the shared code and saving it here keeps every other label script and later
        // sessions on the same language.
        Text1Language.Nextlanguage = 1;
        PlayerPrefs.SetInt("language1", Text1Language.Nextlanguage);
    }

    public void RussiaLanguage()
    {
        musictext.text = "Музыка";
        English = false;
        Text1Language.Nextlanguage = 2;
        PlayerPrefs.SetInt("language1", Text1Language.Nextlanguage);
    }
}
