/*
 * Drains an Image's fill from 1 to 0 over maxTime seconds, then sets HealthBar.health to 0 every
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    public float maxTime = 5f;

    Image timerBar;
    float timeLeft;

    void Start() 
    {
        timerBar = GetComponent<Image>();
        timeLeft = maxTime;
    }

    void Update() 
    {
        if (timeLeft > 0) 
        {
            timeLeft -= Time.deltaTime;
            // With maxTime 5, after 2 s timeLeft is 3 and the fill is 0.6.
            timerBar.fillAmount = timeLeft / maxTime;
        } else 
        {
                HealthBar.health = 0;
        }
    }
}
