using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills the bar from the static health; the effect bar trails behind for a drain effect.
/// </summary>
public class HealhBarCucumber : MonoBehaviour
{
    public Image healthbar;
    private float healthspeed = 0.003f;
    public Image healtBarEffect;
    public static float health;
    // Start is called before the first frame update
    void Start()
    {
        healthbar = GetComponent<Image>();
        // Relies on CucumberHPS.Start having already reset CucumberHP, or this takes the value set
        // on the field.
        health = CucumberHPS.CucumberHP;
    }

    // Update is called once per frame
    void Update()
    {
        // For example, 33.5 health of 67 gives a fill of 0.5. health is a float, so this is not
        // integer division.
        healthbar.fillAmount = health / CucumberHPS.CucumberHP;
        if (healtBarEffect.fillAmount > healthbar.fillAmount)
        {
            // Drops 0.003 per frame, so the speed depends on frame rate: about 333 frames from
            // full to empty.
            healtBarEffect.fillAmount -= healthspeed;
        }
        else
        {
            healtBarEffect.fillAmount = healthbar.fillAmount;
        }

    }
}
