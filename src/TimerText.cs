/*
 * Shows the timer label in English or Russian according to the shared Text1Language.Nextlanguage,
 * which Start reloads from PlayerPrefs key "language1" with 1 as the default.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerText : MonoBehaviour
{
    private Text timerText;

    public bool English = true;
    public bool Russia = false;

    void Start()
    {
        Text1Language.Nextlanguage = PlayerPrefs.GetInt("language1", 1);
        timerText = GetComponent<Text>();
    }

    void Update()
    {
        // Re-checked on every frame, so a language switch elsewhere appears on the next frame;
        // codes other than 1 or 2 change nothing.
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
        timerText.text = "Timer";
        Russia = false;
        Text1Language.Nextlanguage = 1;
        // Writing the shared code back on every frame keeps PlayerPrefs in step with whatever
        // Update last applied.
        PlayerPrefs.SetInt("language1", Text1Language.Nextlanguage);
    }

    public void RussiaLanguage()
    {
        timerText.text = "Таймер";
        English = false;
        Text1Language.Nextlanguage = 2;
        PlayerPrefs.SetInt("language1", Text1Language.Nextlanguage);
    }
}
