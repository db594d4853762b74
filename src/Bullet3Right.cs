/*
 * A projectile that moves along its local right axis at speed units per second. It is destroyed
 * after CannonRange.TimeDelete seconds, or at once if the static DestroyBoomb is set. On a trigger
 * hit it subtracts a fixed amount from the static health of whichever enemy it touched, shakes the
 * camera and destroys itself.
 */
using UnityEngine;

public class Bullet3Right : MonoBehaviour
{
    private Rigidbody2D rb;
    public float speed;
    private Animator camAnim;
    public static bool isAttacking = false;
    public static bool DestroyBoomb = false;
    // Start is called before the first frame update
    void Start()
    {
        camAnim = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Animator>();
        rb = GetComponent<Rigidbody2D>();
        // TimeDelete is read once at spawn, so a later change only affects bullets fired
        // afterwards; with TimeDelete 0 the bullet is gone at the end of its first frame.
        Destroy(gameObject, CannonRange.TimeDelete);
        if (DestroyBoomb)
        {
            Destroy(gameObject);
        }
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector2.right * speed * Time.deltaTime);
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        // BigGuy and Whal are matched by object name, the other targets by tag.
        if (col.gameObject.name.Equals("BigGuy"))
        {
            HealthBarBigGuy.health -= 30 ;
            camAnim.SetTrigger("Shake");
            Destroy(gameObject);

        }
        if (col.gameObject.name.Equals("Whal"))
        {
            HealthBarWhal.health -= 25;
            camAnim.SetTrigger("Shake");
            Destroy(gameObject);

        }
        if (col.CompareTag("Captan"))
        {
            CaptanHealhBar.health -= 20  ;
            camAnim.SetTrigger("Shake");
            Destroy(gameObject);

        }
        if (col.CompareTag("Bald"))
        {
            HealBarBald.health -= 23 ;
            camAnim.SetTrigger("Shake");
            Destroy(gameObject);
        }
        if (col.CompareTag("Cucumber"))
        {
            HealhBarCucumber.health -= 25 ;
            camAnim.SetTrigger("Shake");
            Destroy(gameObject);
        }
        if (col.CompareTag("Clone"))
        {
            HealthBarClone.health -= 20 ;
            camAnim.SetTrigger("Shake");
            Destroy(gameObject);

        }
    }

}
