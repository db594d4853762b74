/*
 * Holds the static language code that all the label scripts read: 1 for English, 2 for Russian.
 * Start loads it from PlayerPrefs key "language1", defaulting to 1. EnglishLanguage and
 * RussiaLanguage set the code and store it, and Update calls the matching one on every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Text1Language : MonoBehaviour
{
    public bool English = true;
    public bool Russia = false;

    /// <summary>
    /// Shared by every script in the scene; each label's Start also overwrites it from PlayerPrefs.
    /// </summary>
    public static int Nextlanguage;

    void Start()
    {
        Nextlanguage = PlayerPrefs.GetInt("language1", 1);
    }

    void Update()
    {
        if (Nextlanguage == 1)
        {
            English = true;
            EnglishLanguage();
        }
        if (Nextlanguage == 2)
        {
            Russia = true;
            RussiaLanguage();
        }
    }

    public void EnglishLanguage()
    {
        Russia = false;
        Nextlanguage = 1;
        PlayerPrefs.SetInt("language1", Nextlanguage);
    }

    public void RussiaLanguage()
    {
        English = false;
        Nextlanguage = 2;
        PlayerPrefs.SetInt("language1", Nextlanguage);
    }
}
