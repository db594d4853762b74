using UnityEngine;
using UnityEngine.UI;

public class CloneHPS : MonoBehaviour
{
    private Text text;
    public float CloneNumbers = 1;
    public static int CloneHP = 400;
    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<Text>();
        // Static fields outlive scene loads, so max health and the counter are reset here.
        CloneHP = 400;
        CloneNumbers = 1;
    }

    // Update is called once per frame
    void Update()
    {
        if (CloneHP > 400)
        {
            CloneHP = 400;
        }
        if (CloneNumbers > 1)
        {
            CloneNumbers = 1;
        }
        // The check is strictly below zero, so exactly 0 health still shows x1.
        if (HealthBarClone.health < 0)
        {
            CloneNumbers = 0 ;
        }
        text.text = "x" + CloneNumbers.ToString();
    }
}
