using UnityEngine;

/// <summary>
/// Turns the static attack flags into animator bools on every frame and stops the body while
/// isAttacking is set. Because the flags are static, every instance reads the same pair, and the
/// hitbox and enemy scripts that write them affect all instances at once.
/// </summary>
public class BigGuyAttack : MonoBehaviour
{
    private float dirX;
    [SerializeField] public float moveSpeed;
    private Rigidbody2D rb;
    private bool facingRight = false;
    private Vector3 localScale;
    public static bool isAttacking = false;
    public static bool isAttackingBoomb = false;
    private Animator anim;


    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        anim.SetBool("BigGuyAttack", false);
        anim.SetBool("BigGuyThrow", false);
    }

    void Update()
    {
        if (isAttacking)
        {
            anim.SetBool("BigGuyAttack", true);
        }
        else
        {
            anim.SetBool("BigGuyAttack", false);
        }
        if (isAttackingBoomb)
        {
            anim.SetBool("BigGuyThrow", true);
        }
        else
        {
            anim.SetBool("BigGuyThrow", false);
        }
    }

    void FixedUpdate()
    {
        if (!isAttacking)
        {
            // Horizontal velocity comes from dirX times moveSpeed; the y component is carried over
            // so gravity and falls keep working.
            rb.velocity = new Vector2(dirX * moveSpeed, rb.velocity.y);
        }
        else
        {
            // While attacking, both axes are zeroed, including any vertical fall speed.
            rb.velocity = Vector2.zero;
        }
    }
}
