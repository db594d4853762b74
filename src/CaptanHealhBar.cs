using UnityEngine;
using UnityEngine.UI;
public class CaptanHealhBar : MonoBehaviour
{
    public Image healthbar;
    public Image healtBarEffect;
    private float healthspeed = 0.003f;
    public static float health;
    // Start is called before the first frame update
    void Start()
    {
        healthbar = GetComponent<Image>();
        health = CaptanHPS.CaptanHP;
    }

    // Update is called once per frame
    void Update()
    {
         // A float divided by an int gives a float, so 30 of 60 health fills half the bar.
         healthbar.fillAmount = health / CaptanHPS.CaptanHP;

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
