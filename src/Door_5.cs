/*
 * Runs a door that costs three coins: Update checks an overlap box for the player, toggles Hint,
 * and reacts to F. Too few Couns.coin coins show NoCoins for 2.4 s with a locked sound. Enough
 * coins start the dooropen5 animation and schedule StopanimDoor at 1.13 s and doToScene at 2.1 s.
 * The second call loads scene 1, deducts the coins and updates the stored level unlock.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Door_5 : MonoBehaviour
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
        door.SetBool("dooropen5", false);
        opendoor.SetActive(false);
        NoCoins.SetActive(false);

    }
    private void Update()
    {
        PlayerDetect = Physics2D.OverlapBox(Pos.position, new Vector2(width, height), 0, WhatisPlayer);
        if (PlayerDetect)
        {
            // Checked before the opening branch but on the same press, so exactly one of the two
            // reacts.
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
                Lvl5StarsNumber5.PlusStar = true;
                door.SetBool("dooropen5", true);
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
        door.SetBool("dooropen5", false);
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

        // Only raises the saved value: at build index 5, a stored 3 becomes 5 and a stored 8 is
        // left alone.
        if (id >= PlayerPrefs.GetInt("levelunlock5"))
        {
            PlayerPrefs.SetInt("levelunlock5", id);
        }



    }



}
