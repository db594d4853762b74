/*
 * Patrols the big guy along a platform with the same edge raycast, random pause and "iteam"
 * turn-around as the bald enemy. It also attacks from range: whenever the assigned player is
 * closer than agroRange and the cooldown has passed, StopAndHitboomb spawns the Boomb prefab at
 * SpawnBoomb, plays sounds and freezes the enemy for one second. BigGuyAttack.isAttackingBoomb is
 * raised for that second, which drives the throw animation. Once HealthBarBigGuy.health is below
 * zero, Update keeps it dead and still on every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// These attributes require the 2D Rigidbody2D and CapsuleCollider2D, as the script uses 2D
/// physics.
/// </summary>
[RequireComponent(typeof(Rigidbody2D))]
[RequireComponent(typeof(CapsuleCollider2D))]

public class BigGuy : MonoBehaviour
{
    private Rigidbody2D rb;
    public float speed;
    public float distance;
    public Transform groundcheak;
    private Animator anim;
    public LayerMask whatisground;
    private BoxCollider2D col2d;
    private CircleCollider2D cir2d;

    private bool movingRight = true;
    public int RanTimerHigh = 6;
    public int RanTimerLow = 3;
    public float cooldowntime = 10f;
    private float nexfireTime;
    /// <summary>
    /// Must be assigned in the Inspector; Update reads player.position on every frame.
    /// </summary>
    [SerializeField] private Transform player;
    [SerializeField] private float agroRange;
    public GameObject Boomb;
    public GameObject SpawnBoomb;
    private Animator camAnim;
    private SpriteRenderer sprite;
    public GameObject Dialog;
    void Start()
    {
        Dialog.SetActive(false);
        sprite = GetComponent<SpriteRenderer>();
        camAnim = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Animator>();
        cir2d = GetComponent<CircleCollider2D>();
        col2d = GetComponent<BoxCollider2D>();
        rb = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        anim.SetBool("BigGuyRun", true);
        BigGuyAttack.isAttackingBoomb = false;
    }

    void Update()
    {
        float distanceToPlayer = Vector2.Distance(transform.position, player.position);
        // StartCoroutine runs StopAndHitboomb up to its first yield at once, so nexfireTime moves
        // forward in this same frame and the next frames fail this test until the cooldown ends.
        // Example: cooldowntime 10 allows one throw per 10 seconds.
        if (HealthBarBigGuy.health > 0 && distanceToPlayer < agroRange && Time.time > nexfireTime)
        {
            // Starts once the cooldown has passed while the player is in range.
            StartCoroutine(StopAndHitboomb());
        }
        if (HealthBarBigGuy.health < 0)
        {
            sprite.sortingOrder = 14;
            // A kinematic body and trigger colliders stop the corpse being pushed or blocking
            // others.
            rb.isKinematic = true;
            cir2d.isTrigger = true;
            col2d.isTrigger = true;
            anim.SetTrigger("BigGuyDead");
            speed = 0f;
            Dialog.SetActive(false);
        }
        // Translate is in local space, so the 180° Y rotation flips which way Vector2.right moves
        // the enemy.
        transform.Translate(Vector2.right * speed * Time.deltaTime);
        RaycastHit2D groundInfo = Physics2D.Raycast(groundcheak.position, Vector2.down, distance, whatisground);
        // No ground under groundcheak within distance marks the platform edge.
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
    }

    private IEnumerator StopEnemy()
    {
        speed = 0f;
        anim.SetBool("BigGuyRun", false);
        Dialog.SetActive(true);
        // With int arguments Random.Range excludes the high end, so the defaults give 3, 4 or 5
        // seconds.
        yield return new WaitForSeconds(Random.Range(RanTimerLow, RanTimerHigh));
        anim.SetBool("BigGuyRun", true);
        Dialog.SetActive(false);
        speed = 0.58f;
    }

    private IEnumerator StopAndHitboomb()
    {
        if (HealthBarBigGuy.health > 0 && Time.time > nexfireTime)
        {
            SoundManager.PlaySound("Clone");
            // Invoke calls StarBoombSound by name two seconds after the throw to play the
            // explosion sound.
            Invoke("StarBoombSound", 2);
            SoundManager.PlaySound("SpawnBoomb");
            Dialog.SetActive(true);
            speed = 0f;
            BigGuyAttack.isAttackingBoomb = true;
            // Quaternion.identity spawns the bomb unrotated, whichever way the enemy faces.
            Instantiate(Boomb, SpawnBoomb.transform.position, Quaternion.identity);
            nexfireTime = Time.time + cooldowntime;
        }
        // This wait and the reset after it run on every call, including calls where the guard
        // failed, so a "Boomb" contact during cooldown still restores speed 0.58.
        yield return new WaitForSeconds(1);
        BigGuyAttack.isAttackingBoomb = false;
        speed = 0.58f;
        Dialog.SetActive(false);
        anim.SetBool("BigGuyRun", true);
    }
    public void StarBoombSound()
    {
        SoundManager.PlaySound("Explosion");
    }
}
