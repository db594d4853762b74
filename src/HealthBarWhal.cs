/*
 * Draws the whale's health as a fill fraction of WhalHPS.WhalHP and lets a second effect bar trail
 * down toward it.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthBarWhal : MonoBehaviour
{

    public Image healthbar;
    private float healthspeed = 0.003f;
    public Image healtBarEffect;
    public static float health;

    void Start()
    {
        healthbar = GetComponent<Image>();
        health = WhalHPS.WhalHP;
    }

    void Update()
    {
        // With health 75 of 100 the fill is 0.75, and the effect bar then drops by 0.003 each
        // frame until it reaches that value.
        healthbar.fillAmount = health / WhalHPS.WhalHP;
        if (healtBarEffect.fillAmount > healthbar.fillAmount)
        {
            healtBarEffect.fillAmount -= healthspeed;
        }
        else
        {
            healtBarEffect.fillAmount = healthbar.fillAmount;
        }
    }
}
