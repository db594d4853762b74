/*
 * Runs a boss quest. Entering the box at Pos shows the hint and info and activates the boss, which
 * stays active after the player leaves. Whenever HealthBarClone.health drops below zero, whether
 * or not the player is in the box, the quest plays its sound, reveals three coins, swaps the
 * bottle objects and destroys itself so this happens once.
 */
using UnityEngine;
using UnityEngine.UI;

public class Quest5 : MonoBehaviour
{
    bool PlayerDetect;
    public Transform Pos;
    public float width;
    public float height;
    public LayerMask WhatisPlayer;
    public GameObject Hint;
    public GameObject Coinvisible;
    public GameObject Coinvisible2;
    public GameObject Coinvisible3;
    public GameObject botle_true;
    public GameObject botle_false;
    public GameObject InfoNumber;
    public GameObject Boss;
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
        Boss.SetActive(false);
}

    // Update is called once per frame
    void Update()
    {
        PlayerDetect = Physics2D.OverlapBox(Pos.position, new Vector2(width, height), 0, WhatisPlayer);
        if (PlayerDetect)
        {
            Hint.SetActive(true);
            InfoNumber.SetActive(true);
            Boss.SetActive(true);
        }
        if (!PlayerDetect)
        {
            Hint.SetActive(false);
        }

        // The test is strictly below zero: health 0 does not finish the quest, but -1 does.
        if(HealthBarClone.health < 0)
        {
            SoundManager.PlaySound("Quest");
            Coinvisible.SetActive(true);
            Coinvisible2.SetActive(true);
            Coinvisible3.SetActive(true);
            botle_true.SetActive(true);
            botle_false.SetActive(false);

            Destroy(gameObject);
        }
    }
}
