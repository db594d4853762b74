/*
 * Lets the player enter this door with F while inside the box at Pos, provided Couns.coin holds at
 * least three. Hint is shown only during overlap. A paid press sets Lvl9StarsNumber.PlusStar and
 * the dooropen9 bool. StopanimDoor follows at 1.13 s to show opendoor and trigger the player.
 * doToScene follows at 2.1 s to load scene 1, subtract three coins and update the saved unlock.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Door_9 : MonoBehaviour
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
        door.SetBool("dooropen9", false);
        opendoor.SetActive(false);
        NoCoins.SetActive(false);

    }
    private void Update()
    {
        PlayerDetect = Physics2D.OverlapBox(Pos.position, new Vector2(width, height), 0, WhatisPlayer);
        if (PlayerDetect)
        {
            // Too few coins: NoCoins appears with the locked sound and is hidden by NOC 2.4 s
            // later.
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
                Lvl9StarsNumber.PlusStar = true;
                door.SetBool("dooropen9", true);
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
        door.SetBool("dooropen9", false);
        opendoor.SetActive(true);
        Player.Indoor.SetTrigger("playerDoorIn");

    }
    public void doToScene()
    {

        // LoadScene completes at frame end, so the coin deduction and UnLockLevel still run in the
        // current scene.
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
