using UnityEngine;
using UnityEngine.UI;
public class HealthBarCannon : MonoBehaviour
{
    public Image healthbar;
    public Image healtBarEffect;
    private float healthspeed = 0.003f;
    public static float health;
    // Start is called before the first frame update
    void Start()
    {
        healthbar = GetComponent<Image>();
        health = CannonHPS.CannonHP;
    }

    // Update is called once per frame
    void Update()
    {
        // A float divided by an int gives a float, so 20 of 40 health fills half the bar.
        healthbar.fillAmount = health / CannonHPS.CannonHP;

        if (healtBarEffect.fillAmount > healthbar.fillAmount)
        {

            // The trailing bar drops 0.003 per frame, so its speed depends on frame rate. Going
            // from 1.0 to 0.5 takes about 167 frames.
            healtBarEffect.fillAmount -= healthspeed;
        }
        else
        {
            healtBarEffect.fillAmount = healthbar.fillAmount;
        }
    }
}
