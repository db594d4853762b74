using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counter text for remaining cucumbers; also holds the max HP the health bar divides by.
/// </summary>
public class CucumberHPS : MonoBehaviour
{
    public static int CucumberHP = 67;
    Text text;
    public float CucumberNumbers = 1;
    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<Text>();
        // The statics are reset here because static values persist across scene reloads.
        CucumberHP = 67;
        CucumberNumbers = 1;
    }

    // Update is called once per frame
    void Update()
    {
        if (CucumberHP > 67)
        {
            CucumberHP = 67;
        }
        if (CucumberNumbers > 1)
        {
            CucumberNumbers = 1;

        }
        // Shows zero once the cucumber's health goes below zero.
        if (HealhBarCucumber.health < 0)
        {
            CucumberNumbers = 0;

        }
        text.text = "x" + CucumberNumbers;
    }
}
