/*
 * Shows the counter that Quest3 sets for its second cannon as "n/1"; Start resets it to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuestNumber6 : MonoBehaviour
{
    public static int QuestInt = 1;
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
