/*
 * Lets the player open this door with F while standing in an overlap box, and charges three coins
 * from the shared static Couns.coin. Each frame Update shows Hint only while the box touches the
 * player. A paid press plays a sound, sets the star flag and starts the door animation. Invoke
 * then runs StopanimDoor after 1.13 s and doToScene after 2.1 s, which loads scene 1, takes the
 * coins and records progress.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Door_3 : MonoBehaviour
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
        door.SetBool("dooropen3", false);
        opendoor.SetActive(false);
        NoCoins.SetActive(false);

    }
    private void Update()
    {
        PlayerDetect = Physics2D.OverlapBox(Pos.position, new Vector2(width, height), 0, WhatisPlayer);
        if (PlayerDetect)
        {
            // With fewer than three coins, the same press flashes NoCoins instead, and NOC hides
            // it 2.4 s later.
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
                Lvl3StarsNumber3.PlusStar = true;
                door.SetBool("dooropen3", true);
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
        door.SetBool("dooropen3", false);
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
     
            // GetInt gives 0 when the key is unset. From build index 4, a saved 2 becomes 4, while
            // a saved 6 stays 6.
            if (id >= PlayerPrefs.GetInt("levelunlock5"))
            {
                PlayerPrefs.SetInt("levelunlock5", id);
            }
        


    }



}
