/*
 * Shows the "Distance" label in English or Russian according to the shared
 * Text1Language.Nextlanguage, which Start reloads from PlayerPrefs key "language1", defaulting to
 * 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class CannontControlText : MonoBehaviour
{
    private Text distanceText;

    public bool English = true;
    public bool Russia = false;

    void Start()
    {
        Text1Language.Nextlanguage = PlayerPrefs.GetInt("language1", 1);
        distanceText = GetComponent<Text>();
    }

    void Update()
    {
        // Code 1 means English and 2 means Russian; any other stored value matches neither test,
        // so the label keeps its scene text.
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
        distanceText.text = "Distance";
        Russia = false;
        Text1Language.Nextlanguage = 1;
        // This runs from Update on every frame, so the same value is written back to PlayerPrefs
        // continuously.
        PlayerPrefs.SetInt("language1", Text1Language.Nextlanguage);
    }

    public void RussiaLanguage()
    {
        distanceText.text = "Дистанция";
        English = false;
        Text1Language.Nextlanguage = 2;
        PlayerPrefs.SetInt("language1", Text1Language.Nextlanguage);
    }
}
