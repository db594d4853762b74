/*
 * Handles a coin-locked door: while the player overlaps the box at Pos, Hint is visible and F
 * either refuses or opens it. Opening needs at least three of the static Couns.coin coins. It sets
 * Lvl4StarsNumber4.PlusStar and the dooropen4 bool, then schedules the animation stop, which shows
 * opendoor and triggers the player's door-in animation. A later call loads scene 1, subtracts
 * three coins and raises the saved unlock index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Door_4 : MonoBehaviour
{
    Animator door;
    public GameObject Hint;
    bool PlayerDetect;
    public Transform Pos;
    public float width;
    public float height;
    public LayerMask WhatisPlayer;
    public GameObject opendoor;
    public GameObject NoCoins;
    private void Start()
    {
        door = GetComponent<Animator>();
        door.SetBool("dooropen4", false);
        opendoor.SetActive(false);
        NoCoins.SetActive(false);

    }
    private void Update()
    {
        PlayerDetect = Physics2D.OverlapBox(Pos.position, new Vector2(width, height), 0, WhatisPlayer);
        if (PlayerDetect)
        {
            // Both branches read the same key press. Holding 2 coins takes only this one, and 3
            // takes only the one below.
            if (Input.GetKeyDown(KeyCode.F) && Couns.coin < 3)
            {
                NoCoins.SetActive(true);
                Invoke("NOC", 2.4f);
                SoundManager.PlaySound("LockedDoor");
            }

            Hint.SetActive(true);

            if (Couns.coin >= 3 && Input.GetKeyDown(KeyCode.F))
            {
                SoundManager.PlaySound("OpenDoor");
                Lvl4StarsNumber4.PlusStar = true;
                door.SetBool("dooropen4", true);
                Invoke("StopanimDoor", 1.13f);
                Invoke("doToScene", 2.1f);

            }
        }
        if (!PlayerDetect)
        {
            Hint.SetActive(false);
        }
    }
    public void StopanimDoor()
    {
        door.SetBool("dooropen4", false);
        opendoor.SetActive(true);
        Player.Indoor.SetTrigger("playerDoorIn");

    }
    public void doToScene()
    {

        // LoadScene switches scenes at the end of the frame, so the deduction and unlock below
        // still run here.
        SceneManager.LoadScene(1);
        Couns.coin -= 3;
        UnLockLevel();
    }
    public void NOC()
    {
        NoCoins.SetActive(false);
    }
    public void UnLockLevel()
    {

        int id = SceneManager.GetActiveScene().buildIndex;

        if (id >= PlayerPrefs.GetInt("levelunlock5"))
        {
            PlayerPrefs.SetInt("levelunlock5", id);
        }



    }



}
