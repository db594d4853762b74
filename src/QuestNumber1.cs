/*
 * Shows the first quest's progress as "n/4", resetting the shared counter to 0 at start and
 * capping it at 4.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuestNumber1 : MonoBehaviour
{
    public static int QuestInt = 4;
    Text text;
    void Start()
    {
        text = GetComponent<Text>();
        QuestInt = 0;
    }

    // Update is called once per frame
   void Update()
    {
        text.text = QuestInt + "/4";
        if (QuestNumber1.QuestInt > 4)
        {
            QuestNumber1.QuestInt = 4;
        }
    }
}
