/*
 * Holds the whale's maximum health at 100, which HealthBarWhal divides by. It shows the whale
 * count as "x1" and switches to "x0" once the whale's health drops below zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class WhalHPS : MonoBehaviour
{

    public static int WhalHP = 100;
    Text text;
    public float WhalNumbers = 1;

    void Start()
    {
        text = GetComponent<Text>();
        WhalHP = 100;
        WhalNumbers = 1;
    }

    void Update()
    {
        if (WhalHP > 100)
        {
            WhalHP = 100;
        }
        if (WhalNumbers > 1)
        {
            WhalNumbers = 1;

        }
        if (HealthBarWhal.health < 0)
        {
            WhalNumbers = 0;

        }
        text.text = "x" + WhalNumbers;
    }
}
