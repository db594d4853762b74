using UnityEngine;

/// <summary>
/// Drives Captan's attack animation from the static flag that its hitbox sets.
/// </summary>
public class Zombie : MonoBehaviour
{
    public static bool isAttacking = false;
    private Animator anim;

    void Start()
    {
        anim = GetComponent<Animator>();
        anim.SetBool("ZombieAttack", false);
    }

    void Update()
    {
        if (isAttacking)
        {
            anim.SetBool("ZombieAttack", true);
        }
        else
        {
            anim.SetBool("ZombieAttack", false);
        }
    }
}
