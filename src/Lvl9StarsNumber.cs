using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Star label of level 9 in the level menu. The level's door sets PlusStar as it opens; the label
/// saves the star when it starts in the menu and shows "1/1" from then on.
/// </summary>
public class Lvl9StarsNumber : MonoBehaviour
{
    public static bool PlusStar = false;
    Text text;
    void Start()
    {
        text = GetComponent<Text>();
        // The static flag is set in the level and survives the load of the menu.
        if (PlusStar)
        {
            PlayerPrefs.SetInt("Lvl9Star", 1);
            PlusStar = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        text.text = PlayerPrefs.GetInt("Lvl9Star") + "/1";
    }
}
