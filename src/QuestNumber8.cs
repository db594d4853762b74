using UnityEngine;
using UnityEngine.UI;

public class QuestNumber8 : MonoBehaviour
{
    Text text;

    public static int QuestInt =1;
    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<Text>();
        // Reset to 0 on each scene load, because the static keeps its value.
        QuestInt = 0;
    }

    // Update is called once per frame
    void Update()
    {
        text.text =  QuestInt.ToString() + "/1";
    }
}
