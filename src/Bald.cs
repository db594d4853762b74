/*
 * Walks the bald enemy back and forth along a platform. Each frame it moves along its local right
 * and casts a ray down from groundcheak; when the ray misses ground it turns round by a 180° Y
 * rotation and pauses for a random time in StopEnemy. An "iteam" trigger reverses it with no
 * pause. A "Boomb" trigger runs StopAndHitboomb, which pushes nearby bodies away at most once per
 * cooldowntime seconds and raises BaldAttack.isAttackingBoomb for 0.45 s. After HealBarBald.health
 * falls below zero, Update keeps the enemy dead and still on every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Bald : MonoBehaviour
{
    private Rigidbody2D rb;
    public float speed;
    public float distance;
    public Transform groundcheak;
    private Animator anim;
    public LayerMask whatisground;
    private BoxCollider2D col2d;
    private CircleCollider2D cir2d;
    public float force;
    public float fieldofImpact;
    public LayerMask layerHit;
    /// <summary>
    /// Seconds between blasts; nexfireTime holds the Time.time after which the next one may happen.
    /// </summary>
    public float cooldowntime = 10f;
    private float nexfireTime;
    private SpriteRenderer sprite;

    private bool movingRight = true;
    public int RanTimerHigh = 6;
    public int RanTimerLow = 3;
    public GameObject interestingDialog;
    public GameObject Dialog;
    void Start()
    {
        Dialog.SetActive(false);
        sprite = GetComponent<SpriteRenderer>();
        cir2d = GetComponent<CircleCollider2D>();
        col2d = GetComponent<BoxCollider2D>();
        rb = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        // Starts in the run animation; StopEnemy and StopAndHitboomb switch it off and on again.
        anim.SetBool("BaldRun", true);
        interestingDialog.SetActive(false);
    }

    void Update()
    {
        if (HealBarBald.health < 0)
        {
            sprite.sortingOrder = 14;
            // A kinematic body ignores forces, and trigger colliders stop blocking, so the dead
            // enemy neither gets pushed nor stands in anyone's way.
            rb.isKinematic = true;
            cir2d.isTrigger = true;
            col2d.isTrigger = true;
            anim.SetTrigger("BaldDead");
            speed = 0f;
            interestingDialog.SetActive(false);
        }
        // Translate works in local space by default, so after the -180 Y rotation the same
        // Vector2.right moves the enemy left; at speed 0.58 and 60 fps that is about 0.0097 units
        // per frame.
        transform.Translate(Vector2.right * speed * Time.deltaTime);
        RaycastHit2D groundInfo = Physics2D.Raycast(groundcheak.position, Vector2.down, distance, whatisground);
        // A ray that hits nothing within distance means groundcheak is past the platform edge,
        // which is the turn-around signal.
        if (!groundInfo.collider)
        {
            if (movingRight)
            {
                StartCoroutine(StopEnemy());
                transform.eulerAngles = new Vector3(0, -180, 0);
                movingRight = false;
            }
            else
            {
                StartCoroutine(StopEnemy());
                transform.eulerAngles = new Vector3(0, 0, 0);
                movingRight = true;
            }
        }
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("iteam"))
        {
            if (transform.position.x < transform.position.x)
            {
                transform.localScale = new Vector3(-1f, 1f, 1f);
            }
            else
            {
                transform.localScale = new Vector3(1f, 1f, 1f);
            }
            // The turn here happens immediately, without the StopEnemy pause used at edges.
            if (movingRight)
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
        if (collision.CompareTag("Bald"))
        {
            // Invoke finds SoundDamage by its name string and calls it one second later, so
            // renaming the method silences this sound.
            Invoke("SoundDamage", 1);
        }
    }

    private IEnumerator StopEnemy()
    {
        speed = 0f;
        anim.SetBool("BaldRun", false);
        SoundManager.PlaySound("BiGuySound");
        interestingDialog.SetActive(true);
        // Random.Range with int arguments excludes the upper bound, so the defaults 3 and 6 give a
        // pause of 3, 4 or 5 whole seconds.
        yield return new WaitForSeconds(Random.Range(RanTimerLow, RanTimerHigh));
        anim.SetBool("BaldRun", true);
        interestingDialog.SetActive(false);
        // Movement resumes at a fixed 0.58, whatever value speed had in the Inspector.
        speed = 0.58f;
    }

    private IEnumerator StopAndHitboomb()
    {
        // Example: with cooldowntime 10, a blast at Time.time 4 sets nexfireTime to 14, so a
        // "Boomb" contact before 14 s skips the push and only runs the 0.45 s wait and reset
        // below.
        if (HealBarBald.health > 0 && Time.time > nexfireTime)
        {
            speed = 0f;
            Dialog.SetActive(true);
            BaldAttack.isAttackingBoomb = true;
            Collider2D[] overlaps = Physics2D.OverlapCircleAll(transform.position, fieldofImpact, layerHit);
            foreach (Collider2D obj in overlaps)
            {
                // The direction is not normalized, so the push grows with distance: a body 2 units
                // away gets twice the force of one 1 unit away.
                Vector2 direction = obj.transform.position - transform.position;
                obj.GetComponent<Rigidbody2D>().AddForce(direction * force);
            }
            nexfireTime = Time.time + cooldowntime;
        }
        // The lines after this wait run even when the guard above failed, so every call restores
        // speed 0.58 and the run animation.
        yield return new WaitForSeconds(0.45f);
        BaldAttack.isAttackingBoomb = false;
        speed = 0.58f;
        Dialog.SetActive(false);
        anim.SetBool("BaldRun", true);
    }

    void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawWireSphere(transform.position, fieldofImpact);
    }
    public void SoundDamage()
    {
        SoundManager.PlaySound("BiGuySound");
    }
}
