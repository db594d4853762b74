/*
 * Trigger hitbox for the big guy's melee attack. An object named exactly "Player" entering it
 * costs one point of HealthBar.health, plays a hit sound and shakes the camera, and
 * BigGuyAttack.isAttacking stays true until it leaves. The hitbox destroys itself once
 * HealthBarBigGuy.health drops below zero; a value of exactly 0 leaves it in place.
 */
using UnityEngine;

public class Attack4 : MonoBehaviour
{
    private BoxCollider2D col2d;

    private Animator camAnim;

    void Start()
    {
        camAnim = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Animator>();
        col2d = GetComponent<BoxCollider2D>();
        BigGuyAttack.isAttacking = false;
    }

    void Update()
    {
        if (HealthBarBigGuy.health < 0)
        {
            Destroy(gameObject);
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.name.Equals("Player"))
        {
            SoundManager.PlaySound("HitPlayer2");
            BigGuyAttack.isAttacking = true;
            HealthBar.health -= 1;
            camAnim.SetTrigger("Shake");
        }
    }
    private void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.name.Equals("Player"))
        {
            BigGuyAttack.isAttacking = false;
        }
    }

}
