/*
 * Shows the counter that Quests2 sets for its second bottle as "n/1"; Start resets it to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuestNumber4 : MonoBehaviour
{
    public static int QuestInt = 3;
    Text text;
    void Start()
    {
        text = GetComponent<Text>();
        QuestInt = 0;
    }

    // Update is called once per frame
    void Update()
    {
        text.text = QuestInt + "/1";
    }
}
