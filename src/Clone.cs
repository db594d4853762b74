/*
 * An enemy that patrols, pauses at each ledge turn, drops bombs when the player is near and pushes
 * things away when it touches a bomb. Update first handles death (kinematic trigger, death
 * animation, zero speed) and hides DesPlatform once health is under 200. It then starts SpawnBombs
 * while the player is within agroRange and off cooldown, and finally moves and turns at ledges.
 * SpawnBombs drops three Boomb copies and freezes for a second, and StopAndHitboomb makes a radial
 * push on a cooldown. Both coroutines set speed back to 1 when they end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Clone : MonoBehaviour
{
    private Rigidbody2D rb;
    public int RanTimerHigh = 6;
    public int RanTimerLow = 3;
    public float speed;
    public float distance;
    public Transform groundcheak;
    private Animator anim;
    public LayerMask whatisground;
    private BoxCollider2D col2d;

    public float cooldowntime = 4f;
    public float cooldowntime2 = 5f;
    // fieldofImpact ~ radius
    // layerHit Layer That e want to affrect on it -> Only play charctoer
    public float force;
    public float fieldofImpact;
    public LayerMask layerHit;
    /// <summary>
    /// nexfireTime gates StopAndHitboomb and nexfireTime2 gates SpawnBombs; both start at 0, so the
    /// first of each can happen immediately.
    /// </summary>
    private float nexfireTime;
    private float nexfireTime2;
    private SpriteRenderer sprite;
    public GameObject interestingDialog;
    public GameObject Dialog;
    


    [SerializeField]
    private Transform player;
    [SerializeField]
    private float agroRange;
    public GameObject Boomb;
    public GameObject SpawnBoomb;
    public GameObject SpawnBoomb2;
    public GameObject SpawnBoomb3;

    public GameObject DesPlatform;


    private bool movingRight = true;
    // Start is called before the first frame update
    void Start()
    {
        Dialog.SetActive(false);
        sprite = GetComponent<SpriteRenderer>();
        col2d = GetComponent<BoxCollider2D>();
        rb =  GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        anim.SetBool("CloneRun",true);
        interestingDialog .SetActive(false);
        DesPlatform .SetActive(true);
    }
    // Update is called once per frame
    void Update()
    {
        if (HealthBarClone.health < 0)
        {
            sprite.sortingOrder = 14;
            rb.isKinematic = true;
            //Change collider to trigger
            col2d.isTrigger = true;
            anim.SetTrigger("CloneDead");
            speed = 0;
            interestingDialog .SetActive(false);
        }
        // This runs every frame and nothing turns the platform back on. With CloneHPS starting
        // health at 400, it hides once half the health is gone.
        if (HealthBarClone.health < 200)
        {
            DesPlatform.SetActive(false);
        }

        float distTOPlayer = Vector2.Distance(transform.position, player.position);

        // This starts once the five-second cooldown has passed while the player is in range; the
        // call drops bombs and restores speed and animation one second later.
        if (HealthBarClone.health > 0 && distTOPlayer < agroRange && Time.time > nexfireTime2)
        {
            // SpawnBombs sets nexfireTime2 before its first yield, so the check on the next frame
            // already fails and no second copy starts.
            StartCoroutine(SpawnBombs());
        }





        transform.Translate(Vector2.right * speed * Time.deltaTime);
        RaycastHit2D groundinfo = Physics2D.Raycast(groundcheak.position,Vector2.down,distance,whatisground);
        if (groundinfo.collider == false )
        {
            if (movingRight == true)
            {
               
                // Both turns pause here. StopEnemy sets speed to 0 first, so Translate moves
                // nothing during the random wait of RanTimerLow to RanTimerHigh minus one seconds.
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


    private void OnTriggerEnter2D(Collider2D collision)
    {
       
        if (collision.CompareTag("iteam"))
        {

            if (transform.position.x < transform.position.x )
            {
                transform.localScale = new Vector3(-1, 1, 1); // change the direction
            }
            else
            {
                transform.localScale = new Vector3(1, 1, 1); // change the directio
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
         
            // Each Boomb contact starts a coroutine, even during the cooldown; in that case it
            // only waits 0.45 seconds and resets speed, dialog and animation.
            StartCoroutine(StopAndHitboomb());
        }


    }
    IEnumerator StopEnemy()
    {
         speed = 0;
        anim.SetBool("CloneRun", false);
      
        interestingDialog.SetActive(true);

        float RanTimer = Random.Range(RanTimerLow, RanTimerHigh);
        yield return new WaitForSeconds(RanTimer);

        anim.SetBool("CloneRun", true);
        interestingDialog.SetActive(false);
        speed = 1f;
    }

    IEnumerator StopAndHitboomb()
    {
        if (HealthBarClone.health > 0 && Time.time > nexfireTime)
        {
            speed = 0;
            
            Dialog.SetActive(true);
            BaldAttack.isAttackingBoomb = true;
            // Cause Force
            Collider2D[] hitCollider = Physics2D.OverlapCircleAll(transform.position, fieldofImpact, layerHit);
            foreach (Collider2D Crash in hitCollider)
            {
              
                // The push is unnormalised: it scales with distance, so a body at the centre gets
                // none.
                Crash.GetComponent<Rigidbody2D>().AddForce((Crash.transform.position - transform.position) * force);
            }
            nexfireTime = Time.time + cooldowntime;

        }
        yield return new WaitForSeconds(0.45f);
        // This keeps BaldAttack.isAttackingBoomb true for only 0.45 seconds after a push.
        BaldAttack.isAttackingBoomb = false;
        speed = 1f;
        Dialog.SetActive(false);
        anim.SetBool("CloneRun", true);
    }

    private void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawWireSphere(transform.position, fieldofImpact);
    }

    IEnumerator SpawnBombs()
    {
        if (Time.time > nexfireTime2)
        {
            // Invoke finds the method by its name string after 2 seconds, so renaming
            // StarBoombSound would break this call without a compile error.
            Invoke("StarBoombSound", 2f); // i need to a litell bite of time after the start of animation

            SoundManager.PlaySound("SpawnBoomb");
            anim.SetBool("cloneAttack", true);
            Dialog.SetActive(true);
            SoundManager.PlaySound("Clone");
            speed = 0;
            BigGuyAttack.isAttackingBoomb = true;
            Instantiate(Boomb, SpawnBoomb.transform.position, Quaternion.identity);
            Instantiate(Boomb, SpawnBoomb2.transform.position, Quaternion.identity);
            Instantiate(Boomb, SpawnBoomb3.transform.position, Quaternion.identity);
            nexfireTime2 = Time.time + cooldowntime2;


        }
        // The wait and resets run even if the cooldown check above failed, so a late call still
        // restores speed 1 and the run animation.
        yield return new WaitForSeconds(1f);
        BigGuyAttack.isAttackingBoomb = false;
        speed = 1f;
        Dialog.SetActive(false);
        anim.SetBool("CloneRun", true);
        anim.SetBool("cloneAttack", false);
    }
    public void StarBoombSound()
    {
        // Player.boombsound is read when the invoke fires, two seconds after the bombs spawn, not
        // when they were dropped.
        if (!Player.boombsound)
        {
            SoundManager.PlaySound("Explosion");

        }

    }

   

}
