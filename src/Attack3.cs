/*
 * A Player entering this trigger loses one HealthBar point, hears a hit sound and gets a camera
 * shake, and CucumberAttack.isAttacking stays true until the Player leaves. Each frame the object
 * checks HealhBarCucumber.health and destroys itself once it falls below zero.
 */
using UnityEngine;

public class Attack3 : MonoBehaviour
{

    private BoxCollider2D col2d;
    private Animator camAnim;
    // Start is called before the first frame update
    void Start()
    {
        camAnim = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Animator>();
        col2d = GetComponent<BoxCollider2D>();
        CucumberAttack.isAttacking = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (HealhBarCucumber.health < 0)
        {
            Destroy(gameObject);
        }

    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.name.Equals("Player"))
        {
            SoundManager.PlaySound("HitPlayer");
            CucumberAttack.isAttacking = true;
            HealthBar.health--;
            camAnim.SetTrigger("Shake");



        }
    }
    void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.name.Equals("Player"))
        {
            // Exit only clears the flag; the lost health point is not given back.
            CucumberAttack.isAttacking = false;

        }
    }
   
}
