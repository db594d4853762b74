/*
 * A damage zone tied to the whale: entering it as the object named Player costs one health, shakes
 * the camera and raises WhalAttack.isAttacking, which stays true until the player leaves. The zone
 * removes itself once the whale's health drops below zero.
 */
using UnityEngine;

public class Attack5 : MonoBehaviour
{
    private Animator camAnim;
    private BoxCollider2D col2d;

    void Start()
    {
        camAnim = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Animator>();
        col2d = GetComponent<BoxCollider2D>();
        WhalAttack.isAttacking = false;
    }

    void Update()
    {
        if (HealthBarWhal.health < 0)
        {
            Destroy(this.gameObject);
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.name.Equals("Player"))
        {
            SoundManager.PlaySound("HitPlayer2");
            WhalAttack.isAttacking = true;
            HealthBar.health -= 1;
            camAnim.SetTrigger("Shake");
        }
    }
    void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.name.Equals("Player"))
        {
            WhalAttack.isAttacking = false;
        }
    }

}
