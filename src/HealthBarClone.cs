using UnityEngine;
using UnityEngine.UI;
public class HealthBarClone : MonoBehaviour
{
    public Image healthbar;
    public Image healtBarEffect;
    private float healthspeed = 0.003f;
    public static float health;
    // Start is called before the first frame update
    void Start()
    {
        healthbar = GetComponent<Image>();
        health = CloneHPS.CloneHP;
    }

    // Update is called once per frame
    void Update()
    {
        // A float divided by an int gives a float, so 300 of 400 health fills 0.75 of the bar.
        healthbar.fillAmount = health / CloneHPS.CloneHP;

        if (healtBarEffect.fillAmount > healthbar.fillAmount)
        {

            // The trailing bar drops 0.003 per frame, so its speed depends on frame rate.
            healtBarEffect.fillAmount -= healthspeed;
        }
        else
        {
            healtBarEffect.fillAmount = healthbar.fillAmount;
        }
    }
}
