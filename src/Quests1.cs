/*
 * A quest giver that starts when the player enters its box while QuestNumber1.QuestInt is below 4.
 * Starting shows the progress label and sets the static StartThisQuest, which EatBoomb checks
 * before counting. Once the counter reaches 4, it shows the coins and the opened box, then
 * destroys itself and the closed box.
 */
using UnityEngine;

public class Quests1 : MonoBehaviour
{
    public GameObject Hint;
    private bool PlayerDetect;
    public Transform Pos;
    public float width;
    public float height;
    public LayerMask WhatisPlayer;
    public GameObject box_true;
    public GameObject box_false;
    public GameObject Coinvisible;
    public GameObject Coinvisible2;
    public GameObject Coinvisible3;
    public GameObject Questprogress;
    public static bool StartThisQuest = false;
    void Start()
    {
        Coinvisible.SetActive(false);
        Coinvisible2.SetActive(false);
        Coinvisible3.SetActive(false);
        box_false.SetActive(true);
        box_true.SetActive(false);
        Questprogress.SetActive(false);
        StartThisQuest = false;
    }

    // Update is called once per frame
    void Update()
    {
        PlayerDetect = Physics2D.OverlapBox(Pos.position, new Vector2(width, height), 0, WhatisPlayer);

        if (QuestNumber1.QuestInt < 4 && PlayerDetect == true)
        {
            Hint.SetActive(true);
            box_true.SetActive(false);
            Questprogress.SetActive(true);
            StartThisQuest = true;
        }
        if (PlayerDetect == false)
        {
            Hint.SetActive(false);
        }

        // Destroying this object stops further checks, so the reward sound plays once;
        // QuestNumber1 keeps the counter from rising past 4.
        if (QuestNumber1.QuestInt >= 4)
        {
            SoundManager.PlaySound("Quest");
            Coinvisible.SetActive(true);
            Coinvisible2.SetActive(true);
            Coinvisible3.SetActive(true);
            box_true.SetActive(true);
            Questprogress.SetActive(false);
          
            Destroy(gameObject);
            Destroy(box_false);
            
        }
    }

}
