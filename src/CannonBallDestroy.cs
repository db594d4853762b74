/*
 * A short-lived projectile that lives at most 0.6 seconds. Touching the Player costs one HealthBar
 * point with a sound and a camera shake, sets the static isAttacking flag until the Player leaves,
 * and ends the object within 0.3 seconds.
 */
using UnityEngine;

public class CannonBallDestroy : MonoBehaviour
{
    private Animator camAnim;
    public static bool isAttacking = false;
    // Start is called before the first frame update
    void Start()
    {
        isAttacking = false;
        camAnim = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Animator>();
        Destroy(gameObject,0.6f);
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.name.Equals("Player"))
        {
            
            SoundManager.PlaySound("HitPlayer2");
            isAttacking = true;
            HealthBar.health --;
            
            camAnim.SetTrigger("Shake");
            Destroy(gameObject,0.3f);

        }
    }
    void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.name.Equals("Player"))
        {
            isAttacking = false;

        }
    }
   
}
