using UnityEngine;

/// <summary>
/// Drives Bald's attack and throw animations from static flags that other scripts set.
/// </summary>
public class BaldAttack : MonoBehaviour
{
    public static bool isAttacking = false;
    public static bool isAttackingBoomb = false;
    private Animator anim;

    void Start()
    {
        anim = GetComponent<Animator>();
        anim.SetBool("BaldAttack", false);
        anim.SetBool("BaldThrow", false);
    }

    void Update()
    {
        if (isAttacking)
        {
            anim.SetBool("BaldAttack", true);
        }
        else
        {
            anim.SetBool("BaldAttack", false);
        }
        if (isAttackingBoomb)
        {
            anim.SetBool("BaldThrow", true);
        }
        else
        {
            anim.SetBool("BaldThrow", false);
        }
    }
}
