/*
 * A two-bottle quest. After the player enters the start box, each bottle detection box that finds
 * its target sets QuestNumber3 or QuestNumber4 to 1 and raises DestroyBottle or DestroyBottle2.
 * The reward needs both counters at 1 and the player's health at 3 or more; it then shows the
 * coins and the open bottle and destroys this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Quests2 : MonoBehaviour
{
    private bool PlayerDetect;
    public Transform Pos;
    public float width;
    public float height;
    public LayerMask WhatisPlayer;
    private bool PlayerDetect3;
    public Transform Pos3;
    public float width3;
    public float height3;
    public LayerMask WhatisBotle3;
    private bool PlayerDetect4;
    public Transform Pos4;
    public float width4;
    public float height4;
    public LayerMask WhatisBotle4;
    public GameObject Hint;
    public GameObject Coinvisible;
    public GameObject Coinvisible2;
    public GameObject Coinvisible3;
    public GameObject botle_true;
    public GameObject botle_false;
    public GameObject InfoNumber;
    public GameObject InfoNumber2;
    /// <summary>
    /// Once set, this stays true after the player leaves the start box.
    /// </summary>
    private bool StartThisQuest = false;
    public static bool DestroyBottle = false;
    public static bool DestroyBottle2 = false;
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
        StartThisQuest = false;
        DestroyBottle = false;
        DestroyBottle2 = false;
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
            StartThisQuest = true;

        }
        if (PlayerDetect == false)
        {
            Hint.SetActive(false);
        }

        PlayerDetect3 = Physics2D.OverlapBox(Pos3.position, new Vector2(width3, height3), 0, WhatisBotle3);

        // Assigning rather than incrementing keeps the counter at 1 while the bottle stays
        // detected.
        if (StartThisQuest == true && PlayerDetect3 == true)
        {
            QuestNumber3.QuestInt = 1;
            DestroyBottle = true;
        }

        PlayerDetect4 = Physics2D.OverlapBox(Pos4.position, new Vector2(width4, height4), 0, WhatisBotle4);

        if (StartThisQuest == true && PlayerDetect4 == true)
        {
            QuestNumber4.QuestInt = 1;
            DestroyBottle2 = true;
        }

        // With both bottles done but health at 2, nothing happens; the check repeats every frame
        // until health is 3 or more.
        if (HealthBar.health >= 3 && QuestNumber3.QuestInt >= 1 && QuestNumber4.QuestInt >= 1)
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
