/*
 * Draws the bald enemy's health bar. The main image fills to health divided by BaldHPS.BaldHP, and
 * a trailing effect image drains 0.003 per frame until it meets the main image, snapping up at
 * once when health rises. Example: health 35 of 70 gives 0.5, and the effect bar falls from 1.0 to
 * 0.5 in about 167 frames.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealBarBald : MonoBehaviour
{
    public Image healthbar;
    public Image healtBarEffect;
    private float healthspeed = 0.003f;
    public static float health;

    void Start()
    {
        healthbar = GetComponent<Image>();

        // The static health starts at the maximum, so any script lowering it is measured against
        // BaldHP.
        health = BaldHPS.BaldHP;
    }

    void Update()
    {
        healthbar.fillAmount = health / BaldHPS.BaldHP;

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
