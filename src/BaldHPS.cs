/*
 * Keeps the bald enemy's maximum HP in a static field, reset to 70 in Start, which HealBarBald
 * uses as its divisor. It also shows a count label that reads "x1" while alive and "x0" once
 * HealBarBald.health drops below zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class BaldHPS : MonoBehaviour
{
    public static int BaldHP = 70;
    public float BaldNumbers = 1;
    private Text text;

    void Start()
    {
        text = GetComponent<Text>();
        BaldHP = 70;
        BaldNumbers = 1;
    }

    void Update()
    {
        if (BaldHP > 70)
        {
            BaldHP = 70;
        }
        if (BaldNumbers > 1)
        {
            BaldNumbers = 1;
        }
        if (HealBarBald.health < 0)
        {
            BaldNumbers = 0;
        }
        text.text = "x" + BaldNumbers.ToString();
    }
}
