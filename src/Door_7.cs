/*
 * Opens a door for the player who presses F inside the box at Pos, charging three coins from the
 * static Couns.coin. Hint follows the overlap each frame. A paid press sets
 * Lvl7StarsNumber7.PlusStar and the dooropen7 bool. Invoke then calls StopanimDoor at 1.13 s to
 * reveal opendoor and start the player's door-in trigger, and doToScene at 2.1 s to load scene 1,
 * pay the coins and save progress.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Door_7 : MonoBehaviour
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
        door.SetBool("dooropen7", false);
        opendoor.SetActive(false);
        NoCoins.SetActive(false);

    }
    private void Update()
    {
        PlayerDetect = Physics2D.OverlapBox(Pos.position, new Vector2(width, height), 0, WhatisPlayer);
        if (PlayerDetect)
        {
            // A refused press shows NoCoins and plays the locked sound, and NOC clears it after
            // 2.4 s.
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
                Lvl7StarsNumber7.PlusStar = true;
                door.SetBool("dooropen7", true);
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
        door.SetBool("dooropen7", false);
        opendoor.SetActive(true);
        Player.Indoor.SetTrigger("playerDoorIn");

    }
    public void doToScene()
    {

        // The scene change waits until the frame ends, so the lines after it still execute.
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
