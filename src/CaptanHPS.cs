using UnityEngine;
using UnityEngine.UI;

public class CaptanHPS : MonoBehaviour
{
    private Text text;
    public float CaptanNumbers = 1;
    public static int CaptanHP = 60;
    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<Text>();
        // Static fields outlive scene loads, so max health and the counter are reset here.
        CaptanHP = 60;
        CaptanNumbers = 1;
    }

    // Update is called once per frame
    void Update()
    {
        if (CaptanHP > 60)
        {
            CaptanHP = 60;
        }
        if (CaptanNumbers > 1)
        {
            CaptanNumbers = 1;
        }
        // The check is strictly below zero, so exactly 0 health still shows x1.
        if(CaptanHealhBar.health < 0)
        {
            CaptanNumbers = 0;
        }
        text.text = "x" + CaptanNumbers.ToString();
    }
}
