/*
 * Shows the cannon button hint in English or Russian, chosen by the shared static
 * Text1Language.Nextlanguage. Start loads it from PlayerPrefs key "language1", defaulting to 1,
 * and Update rewrites the label and stores the choice on every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class CannonButtonText : MonoBehaviour
{
    private Text buttonText;
    public bool English = true;
    public bool Russia = false;

    void Start()
    {
        Text1Language.Nextlanguage = PlayerPrefs.GetInt("language1", 1);
        buttonText = GetComponent<Text>();
    }

    void Update()
    {
        // Polling each frame means a language change made by any script setting Nextlanguage shows
        // up here on the next frame.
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
        buttonText.text = "Button - [Z] -1";
        Russia = false;
        Text1Language.Nextlanguage = 1;
        // PlayerPrefs keeps the value in memory and writes it to disk when the application quits
        // or PlayerPrefs.Save is called.
        PlayerPrefs.SetInt("language1", Text1Language.Nextlanguage);
    }

    public void RussiaLanguage()
    {

        buttonText.text = "Кнопка - [Z] -1";
        English = false;
        Text1Language.Nextlanguage = 2;
        PlayerPrefs.SetInt("language1", Text1Language.Nextlanguage);
    }
}
