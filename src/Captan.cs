/*
 * Patrols a ledge. Each frame it moves along its local right axis and casts a ray down from
 * groundcheak, and when the ray finds no ground it turns around. Only the turn from right to left
 * also pauses through StopEnemy, which shows Dialog and plays a sound for a random few seconds. A
 * trigger tagged iteam flips the direction as well. Once CaptanHealhBar.health drops below zero it
 * becomes a kinematic trigger, plays its death animation and stops.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Captan : MonoBehaviour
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
    private SpriteRenderer sprite;
    public GameObject Dialog;
    private bool movingRight = true;
    // Start is called before the first frame update
    void Start()
    {
        Dialog.SetActive(false);
        sprite = GetComponent<SpriteRenderer>();
        col2d = GetComponent<BoxCollider2D>();
        rb =  GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        anim.SetBool("RunCaptan",true);
    }

    // Update is called once per frame
    void Update()
    {
        if(CaptanHealhBar.health < 0)
        {
            sprite.sortingOrder = 14;
            rb.isKinematic = true;
            //Change collider to trigger
            col2d.isTrigger = true;
            anim.SetTrigger("CaptanDead");
            speed = 0;
            Dialog.SetActive(false);
        }

        transform.Translate(Vector2.right * speed * Time.deltaTime);
        RaycastHit2D groundinfo = Physics2D.Raycast(groundcheak.position,Vector2.down,distance,whatisground);
        // Setting eulerAngles y to -180 flips the local right axis, so the same Translate call
        // then walks the other way.
        if (groundinfo.collider == false )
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
    }
    IEnumerator StopEnemy()
    {
         speed = 0;
        anim.SetBool("RunCaptan", false);
        SoundManager.PlaySound("CaptanSound");
        Dialog.SetActive(true);
        
        

        // Random.Range with ints excludes the upper bound, so with 3 and 6 the pause is 3, 4 or 5
        // seconds.
        float RanTimer = Random.Range(RanTimerLow,RanTimerHigh);
        yield return new WaitForSeconds(RanTimer);
        Dialog.SetActive(false);
        anim.SetBool("RunCaptan", true);
        // After the pause, speed becomes a fixed 0.58 whatever speed was set in the inspector.
        speed = 0.58f;
    }
    
}
