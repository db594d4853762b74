/*
 * Draws the big guy's health bar. The main image fills to health divided by BigGuyHPS.BigGuyHP,
 * and the effect image trails behind by 0.003 per frame, snapping up when health rises. Example:
 * health 45 of 90 gives 0.5, and the effect bar needs about 167 frames to fall there from full.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthBarBigGuy : MonoBehaviour
{
    public Image healthbar;
    public Image healtBarEffect;
    private float healthspeed = 0.003f;
    public static float health;

    void Start()
    {
        healthbar = GetComponent<Image>();

        health = BigGuyHPS.BigGuyHP;
    }

    void Update()
    {
        healthbar.fillAmount = health / BigGuyHPS.BigGuyHP;

        if (healtBarEffect.fillAmount > healthbar.fillAmount)
        {
            // The step is per frame, not per second, so the drain runs faster at higher frame
            // rates.
            healtBarEffect.fillAmount -= healthspeed;
        }
        else
        {
            healtBarEffect.fillAmount = healthbar.fillAmount;
        }
    }
}
