/*
 * A projectile that moves along its local right at speed and removes itself one second after
 * Start. Hitting the object named "Player" costs one HealthBar point, plays a sound and shakes the
 * camera, and the bullet is destroyed half a second later. The static isAttacking flag is true
 * between that enter and the matching exit.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
    private Rigidbody2D rb;
    public float speed;
    private Animator camAnim;
    public static bool isAttacking = false;

    void Start()
    {
        camAnim = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Animator>();
        rb = GetComponent<Rigidbody2D>();
        Destroy(gameObject, 1);
    }

    void Update()
    {
        transform.Translate(Vector2.right * speed * Time.deltaTime);
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.name.Equals("Player"))
        {
            SoundManager.PlaySound("HitPlayer2");
            isAttacking = true;
            HealthBar.health -= 1;
            camAnim.SetTrigger("Shake");
            // The 0.5 s delay means the bullet keeps flying through the player briefly before it
            // disappears.
            Destroy(gameObject, 0.5f);
        }
    }
    private void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.name.Equals("Player"))
        {
            isAttacking = false;
        }
    }
}
