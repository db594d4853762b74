/*
 * Handles a door gated by three coins from the shared Couns.coin. While an overlap box finds the
 * player, Hint shows, and F either flashes NoCoins or opens the door. Opening sets the star flag
 * and the dooropen8 animator bool, and then schedules two calls. StopanimDoor at 1.13 s ends the
 * animation and triggers the player's entry, and doToScene at 2.1 s loads scene 1, removes the
 * coins and saves the unlock index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Door_8 : MonoBehaviour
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
        door.SetBool("dooropen8", false);
        opendoor.SetActive(false);
        NoCoins.SetActive(false);

    }
    private void Update()
    {
        PlayerDetect = Physics2D.OverlapBox(Pos.position, new Vector2(width, height), 0, WhatisPlayer);
        if (PlayerDetect)
        {
            // Coin count decides the branch for a single F press: below 3 refuses here, and 3 or
            // more opens below.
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
                Lvl8StarsNumber8.PlusStar = true;
                door.SetBool("dooropen8", true);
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
        door.SetBool("dooropen8", false);
        opendoor.SetActive(true);

        Player.Indoor.SetTrigger("playerDoorIn");

    }
    public void doToScene()
    {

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

        // PlayerPrefs.GetInt returns 0 if unset. Build index 2 against a saved 0 stores 2, and
        // against a saved 4 it stores nothing.
        if (id >= PlayerPrefs.GetInt("levelunlock5"))
        {
            PlayerPrefs.SetInt("levelunlock5", id);
        }



    }



}
