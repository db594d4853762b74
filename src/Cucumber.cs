/*
 * A patrolling enemy that walks along a ledge, turns where a downward raycast finds no ground, and
 * drops a bomb on a fixed cooldown while alive. Its health is read from HealhBarCucumber.health;
 * below zero it stops, plays its death animation and lets things pass through it. Touching a
 * Boomb-tagged trigger makes it pause, push nearby bodies away and raise
 * CucumberAttack.isAttackingPlayer for one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class Cucumber : MonoBehaviour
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

    private CapsuleCollider2D cap2d;
    public float force;
    public float fieldofImpact;
    /// <summary>
    /// cooldowntime gates the push in StopAndHitboomb; cooldowntime2 is the number of seconds
    /// between dropped bombs.
    /// </summary>
    public float cooldowntime = 3f;
    public float cooldowntime2 = 8f;

    public LayerMask layerHit;
    private float nexfireTime;
    private float nexfireTime2;
    public GameObject bombs;
    private SpriteRenderer sprite;
    private void Start()
    {
        sprite = GetComponent<SpriteRenderer>();
        cap2d = GetComponent<CapsuleCollider2D>();
        col2d = GetComponent<BoxCollider2D>();


        rb = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();

        anim.SetBool("CucumberRun", true);
        CucumberAttack.isAttackingPlayer = false;


    }

    private void Update()
    {
        // This runs every frame while health is below zero, so speed stays at zero; at exactly
        // zero the enemy neither dies nor drops bombs.
        if (HealhBarCucumber.health < 0)
        {
            sprite.sortingOrder = 14;           
            rb.isKinematic = true;
            cap2d.isTrigger = true;
            col2d.isTrigger = true;
          
            anim.SetTrigger("CucumberDead");
            speed = 0;

        }
      
        // nexfireTime2 starts at 0, so the first bomb drops on the first frame after start; with
        // cooldowntime2 at 8 the next follows 8 seconds later, and the Explosion sound is
        // scheduled 2 seconds after each drop.
        if (HealhBarCucumber.health > 0 && Time.time > nexfireTime2)
        {
            Invoke("StarBoombSound", 2f);
            SoundManager.PlaySound("SpawnBoomb");
            Instantiate(bombs, transform.position, Quaternion.identity);
            nexfireTime2 = Time.time + cooldowntime2;
        }
        // Translate works in local space, so after the y rotation to -180 the same left vector
        // carries the enemy the other way.
        transform.Translate(Vector2.left * speed * Time.deltaTime);
        RaycastHit2D Groundcheakinfo = Physics2D.Raycast(groundcheak.position, Vector2.down, distance, whatisground);

        // Only the turn from right to left pauses through StopEnemy; the turn back happens at
        // once.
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
        if (collision.CompareTag("Boomb"))
        {
            StartCoroutine(StopAndHitboomb());
        }

    }

    IEnumerator StopEnemy()
    {
        speed = 0;
        SoundManager.PlaySound("Cucumber");
        anim.SetBool("CucumberRun", false);
        // The int overload of Random.Range excludes its upper bound, so with 3 and 6 the pause
        // lasts 3, 4 or 5 seconds.
        yield return new WaitForSeconds(Random.Range(RanTimerLow, RanTimerHigh));
        anim.SetBool("CucumberRun", true);
        // Movement resumes at a fixed 0.58, not at the speed set in the inspector.
        speed = 0.58f;



    }

    IEnumerator StopAndHitboomb()
    {

        // The push happens at most once per cooldowntime, but the one-second pause and resume
        // below run on every bomb contact.
        if (Time.time > nexfireTime)
        {
            SoundManager.PlaySound("Cucumber");
            speed = 0;
            CucumberAttack.isAttackingPlayer = true;
            Collider2D[] collider2Ds = Physics2D.OverlapCircleAll(transform.position, fieldofImpact, layerHit);
            foreach (Collider2D collider in collider2Ds)
            {
                Vector2 distanceVector = collider.transform.position - transform.position;
                // The distance vector is not normalized, so farther bodies are pushed harder: a
                // body 2 units to the right with force 100 gets (200, 0). Each collider on
                // layerHit within range needs a Rigidbody2D.
                collider.GetComponent<Rigidbody2D>().AddForce(distanceVector * force);

            }
            nexfireTime = Time.time + cooldowntime;
        }
        yield return new WaitForSeconds(1f);
        CucumberAttack.isAttackingPlayer = false;
        speed = 0.58f;
        anim.SetBool("CucumberRun", true);
    }

    private void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawWireSphere(transform.position, fieldofImpact);
    }
    public void StarBoombSound()
    {
        SoundManager.PlaySound("Explosion");
    }




}
