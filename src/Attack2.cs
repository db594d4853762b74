/*
 * Trigger hitbox for the bald enemy's attack. When an object named exactly "Player" enters, the
 * player loses one point of HealthBar.health, a hit sound plays and the camera Animator gets
 * "Shake". Both static BaldAttack flags stay true until that object leaves.
 */
using UnityEngine;

public class Attack2 : MonoBehaviour
{
    private BoxCollider2D col2d;

    private Animator camAnim;
    void Start()
    {
        camAnim = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Animator>();
        col2d = GetComponent<BoxCollider2D>();
        BaldAttack.isAttackingBoomb = false;
        BaldAttack.isAttacking = false;
    }

    void Update()
    {
        // The test is strictly below zero, so health at exactly 0 keeps the hitbox alive.
        if (HealBarBald.health < 0)
        {
            Destroy(gameObject);
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.name.Equals("Player"))
        {
            SoundManager.PlaySound("HitPlayer");
            BaldAttack.isAttackingBoomb = true;
            BaldAttack.isAttacking = true;
            HealthBar.health -= 1;
            camAnim.SetTrigger("Shake");
        }
    }
    private void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.name.Equals("Player"))
        {
            BaldAttack.isAttackingBoomb = false;
            BaldAttack.isAttacking = false;
        }
    }
}
