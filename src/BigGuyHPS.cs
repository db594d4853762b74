/*
 * Keeps the big guy's maximum HP in a static field, reset to 90 in Start, which HealthBarBigGuy
 * divides by. It also shows a count label that reads "x1" while alive and turns to "x0" once
 * HealthBarBigGuy.health falls below zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class BigGuyHPS : MonoBehaviour
{
    public static int BigGuyHP = 90;
    public float BigGuyNumbers = 1;
    private Text text;

    void Start()
    {
        text = GetComponent<Text>();
        BigGuyHP = 90;
        BigGuyNumbers = 1;
    }

    void Update()
    {
        if (BigGuyHP > 90)
        {
            BigGuyHP = 90;
        }
        if (BigGuyNumbers > 1)
        {
            BigGuyNumbers = 1;
        }
        if (HealthBarBigGuy.health < 0)
        {
            BigGuyNumbers = 0;
        }
        text.text = "x" + BigGuyNumbers.ToString();
    }
}
