/*
 * Lets the player leave a level by a door. Inside a box at Pos, F opens the door when Couns.coin
 * is at least 3; otherwise it shows NoCoins, which NOC hides 2.4 s later. Opening sets
 * Lvl13StarsNumber.PlusStar and the "dooropen13" bool. StopanimDoor then runs at 1.13 s to show
 * the open door and play the player's door-in trigger, and doToScene runs at 2.1 s to load scene
 * 1, spend 3 coins and save progress.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Door_13 : MonoBehaviour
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

    // Start is called before the first frame update
    void Start()
    {
        door = GetComponent<Animator>();
        door.SetBool("dooropen13", false);
        opendoor.SetActive(false);
        NoCoins.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // The box is centred on Pos and unrotated, so a width of 2 spans one unit on each side.
        PlayerDetect = Physics2D.OverlapBox(Pos.position, new Vector2(width, height), 0, WhatisPlayer);
        if (PlayerDetect)
        {
            if (Input.GetKeyDown(KeyCode.F)&& Couns.coin < 3) { NoCoins.SetActive(true); Invoke("NOC", 2.4f); SoundManager.PlaySound("LockedDoor"); }

            Hint.SetActive(true);
            // Both branches read the same frame's coin count, so one F press either rejects or
            // opens, never both.
            if (Couns.coin >= 3)
            {
                if (Input.GetKeyDown(KeyCode.F))
                {
                    SoundManager.PlaySound("OpenDoor");
                    Lvl13StarsNumber.PlusStar = true;
                    door.SetBool("dooropen13", true);
                    Invoke("StopanimDoor", 1.13f);
                    Invoke("doToScene", 2.1f);
                }
            }
        }
        if (!PlayerDetect)
        {
            Hint.SetActive(false);
        }
    }

    public void StopanimDoor()
    {
        door.SetBool("dooropen13", false);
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

        // LoadScene completes on the next frame, so this is still the door's own level index, not
        // scene 1.
        int levelIndex = SceneManager.GetActiveScene().buildIndex;
        // GetInt returns 0 for a missing key. The stored value only rises: with 3 stored and index
        // 5, 5 is saved; with 5 stored, 5 stays.
        if (levelIndex >= PlayerPrefs.GetInt("levelunlock5"))
        {
            PlayerPrefs.SetInt("levelunlock5", levelIndex);
        }

    }

}
