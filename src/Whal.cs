/*
 * Moves the whale back and forth along a platform. It walks in its local left direction and turns
 * when a raycast below groundcheak finds no ground, pausing for a random time only when it turns
 * from right to left. Its health is read from HealthBarWhal.health; below zero it stops, plays its
 * death animation and its box collider becomes a trigger.
 */
using System.Collections;
using UnityEngine;
public class Whal : MonoBehaviour
{
    private Rigidbody2D rb;
    private bool movingRight = true;
    public float speed;
    public float distance;
    public Transform groundcheak;
    private Animator anim;
    public LayerMask whatisground;
    public int RanTimerHigh = 6;
    public int RanTimerLow = 3;
    private BoxCollider2D col2d;
    private SpriteRenderer sprite;
    private void Start()
    {
        sprite = GetComponent<SpriteRenderer>();
        col2d = GetComponent<BoxCollider2D>();


        rb = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();

        anim.SetBool("WhalRun", true);


    }

    private void Update()
    {

        if (HealthBarWhal.health < 0)
        {
            sprite.sortingOrder = 14;
            rb.isKinematic = true;
            col2d.isTrigger = true;
            anim.SetTrigger("WhalDead");
            speed = 0;

        }
        // Translation is in local space, so rotating y to -180 reverses the walk with the same
        // vector.
        transform.Translate(Vector2.left * speed * Time.deltaTime);
        RaycastHit2D Groundcheakinfo = Physics2D.Raycast(groundcheak.position, Vector2.down, distance, whatisground);

        if (Groundcheakinfo.collider == false)
        {
            if (movingRight == true)
            {
                StartCoroutine(StopEnemy());


                transform.eulerAngles = new Vector3(0, -180, 0);
                movingRight = false;
            }


            else
            {
                transform.eulerAngles = new Vector3(0, 0, 0);
                movingRight = true;
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("iteam"))
        {
            if (transform.position.x < transform.position.x)
            {

                transform.localScale = new Vector3(-1, 1, 1);
            }
            else
            {
                transform.localScale = new Vector3(1, 1, 1);
            }



            // An iteam-tagged trigger flips the direction at once, without the pause.
            if (movingRight == true)
            {
                transform.eulerAngles = new Vector3(0, -180, 0);
                movingRight = false;
            }


            else
            {
                transform.eulerAngles = new Vector3(0, 0, 0);
                movingRight = true;
            }
        }

    }
    IEnumerator StopEnemy()
    {
        speed = 0;
        anim.SetBool("WhalRun", false);
        SoundManager.PlaySound("Whal");
        // Integer Random.Range excludes its upper bound, so with 3 and 6 the pause lasts 3, 4 or 5
        // seconds.
        yield return new WaitForSeconds(Random.Range(RanTimerLow, RanTimerHigh));
        anim.SetBool("WhalRun", true);
        // Movement resumes at 0.58, not at the speed set in the inspector.
        speed = 0.58f;
    }
}
