using UnityEngine;

/// <summary>
/// Drives the whale's attack and throw animations from static flags that other scripts set.
/// </summary>
public class WhalAttack : MonoBehaviour
{
    public static bool isAttacking = false;
    public static bool isAttackingBoomb = false;
    private Animator anim;

    void Start()
    {
        anim = GetComponent<Animator>();
        anim.SetBool("WhalAttack", false);
        anim.SetBool("WhalThrow", false);
    }

    void Update()
    {
        if (isAttacking)
        {
            anim.SetBool("WhalAttack", true);
        }
        else
        {
            anim.SetBool("WhalAttack", false);
        }
        if (isAttackingBoomb)
        {
            anim.SetBool("WhalThrow", true);
        }
        else
        {
            anim.SetBool("WhalThrow", false);
        }
    }
}
