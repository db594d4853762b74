using UnityEngine;
using UnityEngine.UI;
public class CannonHPS : MonoBehaviour
{
    private Text text;
    public float CannonNumbers = 1;
    public static int CannonHP = 40;
    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<Text>();
        // Static fields outlive scene loads, so max health and the counter are reset here.
        CannonHP = 40;
        CannonNumbers = 1;
    }

    // Update is called once per frame
    void Update()
    {
        if (CannonHP > 40)
        {
            CannonHP = 40;
        }
        if (CannonNumbers > 1)
        {
            CannonNumbers = 1;
        }
        // The check is strictly below zero, so a cannon at exactly 0 health still shows x1.
        if (HealthBarCannon.health < 0)
        {
            CannonNumbers = 0;
        }
        text.text = "x" + CannonNumbers.ToString();
    }
}
