/*
 * Damages the object named Player on trigger contact. Each entry costs one HealthBar.health point,
 * plays a hit sound, shakes the camera and sets the shared static isAttacking flags on Zombie and
 * BaldAttack, which the Player leaving clears again. The object removes itself once
 * CaptanHealhBar.health drops below zero.
 */
using UnityEngine;

public class Attack : MonoBehaviour
{

    private BoxCollider2D col2d;
    private Animator camAnim;
    // Start is called before the first frame update
    void Start()
    {
        camAnim = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Animator>();
        col2d = GetComponent<BoxCollider2D>();
        Zombie.isAttacking = false;
        BaldAttack.isAttacking = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Strictly below zero, so a health of exactly 0 keeps this object alive.
        if (CaptanHealhBar.health < 0)
        {
            Destroy(gameObject);
        }

    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.name.Equals("Player"))
        {
            SoundManager.PlaySound("HitPlayer2");
            BaldAttack.isAttacking = true;
            Zombie.isAttacking = true;
            HealthBar.health--;
            camAnim.SetTrigger("Shake");



        }
    }
    void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.name.Equals("Player"))
        {
            Zombie.isAttacking = false;
            BaldAttack.isAttacking = false;
        }
    }
   
}
