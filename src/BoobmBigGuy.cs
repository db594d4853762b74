/*
 * A timed bomb. Start launches BombTime, which waits two seconds and then calls Example. Example
 * pushes every collider in layerHit within fieldofImpact away from the bomb and takes one
 * HealthBar point for each collider in Damageenemy within fieldofImpactDamage, shaking the camera
 * each time. The bomb then sets its "boom" animation and removes itself 0.4 s later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// These attributes require the 2D components, as the bomb only uses 2D physics.
/// </summary>
[RequireComponent(typeof(Rigidbody2D))]
[RequireComponent(typeof(CapsuleCollider2D))]

public class BoobmBigGuy : MonoBehaviour
{
    public float force;
    public float fieldofImpact;
    public LayerMask layerHit;
    public float fieldofImpactDamage;
    public LayerMask Damageenemy;

    private Animator anim;
    private Animator camAnim;
    void Start()
    {
        camAnim = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Animator>();
        anim = GetComponent<Animator>();
        StartCoroutine(BombTime());
    }

    void Update()
    {
    }

    public void Example()
    {
        Collider2D[] overlaps = Physics2D.OverlapCircleAll(transform.position, fieldofImpact, layerHit);
        foreach (Collider2D obj in overlaps)
        {
            // The offset is not normalized, so a body twice as far from the centre is pushed twice
            // as hard; a collider without a Rigidbody2D in layerHit would make GetComponent return
            // null here.
            Vector2 direction = obj.transform.position - transform.position;
            obj.GetComponent<Rigidbody2D>().AddForce(direction * force);
            camAnim.SetTrigger("Shake");
        }
        Collider2D[] overlaps2 = Physics2D.OverlapCircleAll(transform.position, fieldofImpactDamage, Damageenemy);
        foreach (Collider2D obj2 in overlaps2)
        {
            // Damage counts colliders, not objects: a player with two colliders inside the circle
            // loses 2 health from one blast.
            HealthBar.health -= 1;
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

    private IEnumerator BombTime()
    {
        yield return new WaitForSeconds(2);
        Example();
        camAnim.SetTrigger("Shake");
        anim.SetBool("boom", true);
        // The delayed Destroy keeps the object, and its boom animation, in the scene for another
        // 0.4 seconds.
        Destroy(gameObject, 0.4f);
    }
}
