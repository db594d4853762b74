/*
 * A three-target quest. Once the player has stood inside the start box, each of three cannon
 * detection boxes that finds its target sets its QuestNumber counter to 1 and a static
 * DestroyCannon flag. When all three counters reach 1, the reward coins and the open bottle appear
 * and this quest object destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class Quest3 : MonoBehaviour
{
    private bool PlayerDetect;
    public Transform Pos;
    public float width;
    public float height;
    public LayerMask WhatisPlayer;

    private bool CannonDetect;
    public Transform Pos2;
    public float width2;
    public float height2;
    public LayerMask WhatisCannon;

    private bool CannonDetect3;
    public Transform Pos3;
    public float width3;
    public float height3;
    public LayerMask WhatisCannon3;

    private bool CannonDetect4;
    public Transform Pos4;
    public float width4;
    public float height4;
    public LayerMask WhatisCannon4;
    public GameObject Hint;
    public GameObject Coinvisible;
    public GameObject Coinvisible2;
    public GameObject Coinvisible3;
    public GameObject botle_true;
    public GameObject botle_false;
    public GameObject InfoNumber;
    public GameObject InfoNumber2;
    public GameObject InfoNumber3;
    /// <summary>
    /// Stays true after the player leaves, so targets still count anywhere once the quest has been
    /// seen.
    /// </summary>
    private bool StartThisQuest = false;
    public static bool DestroyCannon1 = false;
    public static bool DestroyCannon2 = false;
    public static bool DestroyCannon3 = false;
    void Start()
    {
        Hint.SetActive(false);
        Coinvisible.SetActive(false);
        Coinvisible2.SetActive(false);
        Coinvisible3.SetActive(false);
        botle_true.SetActive(false);
        botle_false.SetActive(true);
        InfoNumber.SetActive(false);
        InfoNumber2.SetActive(false);
        InfoNumber3.SetActive(false);
        StartThisQuest = false;
        DestroyCannon1 = false;
        DestroyCannon2 = false;
        DestroyCannon3 = false;
    }

    // Update is called once per frame
    void Update()
    {
        PlayerDetect = Physics2D.OverlapBox(Pos.position, new Vector2(width, height), 0, WhatisPlayer);

        if (PlayerDetect == true)
        {

            Hint.SetActive(true);
            InfoNumber.SetActive(true);
            InfoNumber2.SetActive(true);
            InfoNumber3.SetActive(true);
            StartThisQuest = true;

        }
        // Only the hint hides when the player leaves; the counter labels stay visible.
        if (PlayerDetect == false)
        {
            Hint.SetActive(false);
        }

        CannonDetect = Physics2D.OverlapBox(Pos2.position, new Vector2(width2, height2), 0, WhatisCannon);

        if (StartThisQuest == true && CannonDetect == true)
        {
            // Assigning rather than incrementing keeps the counter at 1 however many frames the
            // cannon stays detected.
            QuestNumber5.QuestInt = 1;
            DestroyCannon1 = true;
        }

        CannonDetect3 = Physics2D.OverlapBox(Pos3.position, new Vector2(width3, height3), 0, WhatisCannon3);

        if (StartThisQuest == true && CannonDetect3 == true)
        {
            QuestNumber6.QuestInt = 1;
            DestroyCannon2 = true;
        }
        CannonDetect4 = Physics2D.OverlapBox(Pos4.position, new Vector2(width4, height4), 0, WhatisCannon4);

        if (StartThisQuest == true && CannonDetect4 == true)
        {
            QuestNumber7.QuestInt = 1;
            DestroyCannon3 = true;
        }
        // The counters reset to 0 in their own Start, so this waits until each cannon has been
        // detected after the quest began.
        if ( QuestNumber5.QuestInt >= 1 && QuestNumber6.QuestInt >= 1 && QuestNumber7.QuestInt >= 1)
        {

            SoundManager.PlaySound("Quest");
            Coinvisible.SetActive(true);
            Coinvisible2.SetActive(true);
            Coinvisible3.SetActive(true);
            botle_true.SetActive(true);
            botle_false.SetActive(false);

            // Destroying this object ends its Update, so the reward sound plays only once.
            Destroy(gameObject);


        }
    }


}
