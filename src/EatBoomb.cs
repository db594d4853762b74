/*
 * Reacts when a bomb or cannonball touches the whale while the player stands inside a detection
 * box. A bomb counts toward the first quest and raises boomb.DestroyBoomb and
 * WhalAttack.isAttackingBoomb; a cannonball heals the whale by 25 and raises
 * Bullet3Right.DestroyBoomb. Both paths share one cooldown, hold their flags for one second and
 * hide the dialog two seconds after that.
 */
using System.Collections;
using UnityEngine;
public class EatBoomb : MonoBehaviour
{
    public float speed;
    public float distance;
    public float cooldowntime = 2f;
    private float nexfireTime;
    public GameObject Boomb;
    private bool PlayerDetect;
    public Transform Pos;
    public float width;
    public float height;
    public LayerMask WhatisPlayer;
    public GameObject Dialog;
    private Animator anim;

    void Start()
    {
        anim = GetComponent<Animator>();
        Dialog.SetActive(false);

        // The shared static flags are cleared here only when the player's health is already below
        // zero at start.
        if (HealthBar.health < 0)
        {
            boomb.DestroyBoomb = false;
            WhalAttack.isAttackingBoomb = false;
            Bullet3Right.DestroyBoomb = false;
        }


    }
    void Update()
    {


        if (HealthBarWhal.health < 0)
        {
            Dialog.SetActive(false);
        }
    }


    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Boomb"))
        {
            StartCoroutine(StopAndHitboomb());
        }


        if (collision.CompareTag("CannonB"))
        {
            StartCoroutine(StopAndHitboomb2());
        }

    }
    IEnumerator StopAndHitboomb()
    {
        PlayerDetect = Physics2D.OverlapBox(Pos.position, new Vector2(width, height), 0, WhatisPlayer);

        // Needs the player in the box, player health above zero and the 2-second cooldown elapsed;
        // nexfireTime is shared with the cannonball path.
        if (PlayerDetect == true && HealthBar.health > 0 && Time.time > nexfireTime)
        {
            SoundManager.PlaySound("Whal");
            Player.boombsound = true;
            if (Quests1.StartThisQuest)
            {
                // Counts only after Quests1 has started, feeding the 4-step counter that Quests1
                // waits on.
                QuestNumber1.QuestInt++;
            }

            Dialog.SetActive(true);
            boomb.DestroyBoomb = true;
            speed = 0;
            WhalAttack.isAttackingBoomb = true;
            nexfireTime = Time.time + cooldowntime;
        }
        // The clearing below runs even when the check failed, so any bomb contact resets these
        // flags one second later.
        yield return new WaitForSeconds(1f);
        boomb.DestroyBoomb = false;
        WhalAttack.isAttackingBoomb = false;
        speed = 0.58f;
        yield return new WaitForSeconds(2f);
        Dialog.SetActive(false);

        Player.boombsound = false;
    }


    IEnumerator StopAndHitboomb2()
    {
        PlayerDetect = Physics2D.OverlapBox(Pos.position, new Vector2(width, height), 0, WhatisPlayer);

        if (PlayerDetect == true && HealthBar.health > 0 && Time.time > nexfireTime)
        {
            SoundManager.PlaySound("Whal");
            HealthBarWhal.health += 25;
            Dialog.SetActive(true);

            Bullet3Right.DestroyBoomb = true;
            speed = 0;
            WhalAttack.isAttackingBoomb = true;
            nexfireTime = Time.time + cooldowntime;
        }
        yield return new WaitForSeconds(1f);
        Bullet3Right.DestroyBoomb = false;
        WhalAttack.isAttackingBoomb = false;
        speed = 0.58f;
        yield return new WaitForSeconds(2f);
        Dialog.SetActive(false);
    }
}
