/*
 * Runs a three-skull quest. Once the player enters the box at Pos, StartThisQuest turns on and the
 * three counters appear. After that, touching each skull box sets its QuestNumber counter to 1 and
 * its static DestroySkull flag, which the Skull scripts watch to remove themselves. When all three
 * counters reach 1, the quest plays its sound, reveals three coins, shows botle_true instead of
 * botle_false and destroys itself. Start clears the flags and sets HealthBar.health to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Quest4 : MonoBehaviour
{
    bool PlayerDetect;
    public Transform Pos;
    public float width;
    public float height;
    public LayerMask WhatisPlayer;
    bool PlayerDetect2;
    public Transform Pos2;
    public float width2;
    public float height2;
    public LayerMask WhatisPlayer2;
    bool PlayerDetect3;
    public Transform Pos3;
    public float width3;
    public float height3;
    public LayerMask WhatisPlayer3;
    bool PlayerDetect4;
    public Transform Pos4;
    public float width4;
    public float height4;
    public LayerMask WhatisPlayer4;

    public GameObject Hint;
    public GameObject Coinvisible;
    public GameObject Coinvisible2;
    public GameObject Coinvisible3;
    public GameObject botle_true;
    public GameObject botle_false;
    public GameObject InfoNumber;
    public GameObject InfoNumber2;
    public GameObject InfoNumber3;
    bool StartThisQuest;

    public static bool DestroySkull;
    public static bool DestroySkull2;
    public static bool DestroySkull3;
    // Start is called before the first frame update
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
        DestroySkull = false;
        DestroySkull2 = false;
        DestroySkull3 = false;

        HealthBar.health = 1;
        StartThisQuest = false;
}

    // Update is called once per frame
    void Update()
    {
        PlayerDetect = Physics2D.OverlapBox(Pos.position, new Vector2(width, height), 0, WhatisPlayer);
        if (PlayerDetect)
        {
            // This stays true after the player leaves the box, so the skulls can be collected
            // later from anywhere.
            StartThisQuest = true;
            Hint.SetActive(true);
            InfoNumber.SetActive(true);
            InfoNumber2.SetActive(true);
            InfoNumber3.SetActive(true);
        }
        if (!PlayerDetect)
        {
            Hint.SetActive(false);
        }

        // Skull 1
        PlayerDetect2 = Physics2D.OverlapBox(Pos2.position, new Vector2(width2, height2), 0, WhatisPlayer2);
        // A skull touched before the quest starts does nothing and must be touched again later.
        if (StartThisQuest==true && PlayerDetect2)
        {
            QuestNumber8.QuestInt = 1;
            DestroySkull = true;
        }

        // Skull 2
        PlayerDetect3 = Physics2D.OverlapBox(Pos3.position, new Vector2(width3, height3), 0, WhatisPlayer3);
        if (StartThisQuest == true && PlayerDetect3)
        {
            QuestNumber9.QuestInt = 1;
            DestroySkull2 = true;
        }

        // Skull 3
        PlayerDetect4 = Physics2D.OverlapBox(Pos4.position, new Vector2(width4, height4), 0, WhatisPlayer4);
        if (StartThisQuest == true && PlayerDetect4)
        {
            QuestNumber10.QuestInt = 1;
            DestroySkull3 = true;
        }

        // The counters reach 1 only through the three checks above, so the skulls can be taken in
        // any order and across different frames.
        if (QuestNumber8.QuestInt >= 1 && QuestNumber9.QuestInt >= 1 && QuestNumber10.QuestInt >= 1 )
        {
            SoundManager.PlaySound("Quest");
            Coinvisible.SetActive(true);
            Coinvisible2.SetActive(true);
            Coinvisible3.SetActive(true);
            botle_true.SetActive(true);
            botle_false.SetActive(false);

            // Removing this object stops Update, so the reward and sound happen once.
            Destroy(gameObject);
        }
    }
}
