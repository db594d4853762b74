/*
 * A timed bomb. Start launches BombTime, which waits two seconds and then calls Example. Example
 * pushes each collider in layerHit within fieldofImpact away from the bomb, and takes one
 * HealthBar point for each collider in Damageenemy within fieldofImpactDamage. The boom animation
 * then plays and the object is destroyed 0.4 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BoombCucumber : MonoBehaviour
{
    private Animator anim;

    // fieldofImpact ~ radius
    // layerHit Layer That e want to affrect on it -> Only play charctoer
    public float force;
    public float fieldofImpact;
    public LayerMask layerHit;

    public float fieldofImpactDamage;
    public LayerMask Damageenemy;
    private Animator camAnim;
    // Start is called before the first frame update
    void Start()
    {
 
        camAnim = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Animator>();
        anim = GetComponent<Animator>();
        StartCoroutine(BombTime());
    }

    // Update is called once per frame
    void Update()
    {
    }
    public void Example()
    {

        Collider2D[] hitCollider = Physics2D.OverlapCircleAll(transform.position, fieldofImpact, layerHit);
        foreach (Collider2D Crash in hitCollider)
        {
            // The offset is not normalised, so the push grows with distance: with force 100, a
            // body 2 units away gets a 200-unit push and one at the centre gets none.
            Crash.GetComponent<Rigidbody2D>().AddForce((Crash.transform.position - transform.position) * force);
            camAnim.SetTrigger("Shake");
        }


        Collider2D[] hitEnemy = Physics2D.OverlapCircleAll(transform.position, fieldofImpactDamage, Damageenemy);
        foreach (Collider2D Enemy in hitEnemy)
        {

            // The loss is one point per overlapping collider, so a target with two colliders in
            // Damageenemy loses two points.
            HealthBar.health--;
            camAnim.SetTrigger("Shake");
        }

    }

    void OnDrawGizmosSelected()
    {

        Gizmos.color = Color.red;
        Gizmos.DrawWireSphere(transform.position, fieldofImpact);

        Gizmos.color = Color.yellow;
        Gizmos.DrawWireSphere(transform.position, fieldofImpactDamage);
    }

    IEnumerator BombTime()
    {
        yield return new WaitForSeconds(2f);
        Example();
        camAnim.SetTrigger("Shake");
        anim.SetBool("boom",true);
        Destroy(gameObject, 0.4f);
    }
}
