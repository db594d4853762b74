/*
 * Each frame, copies two static flags into Animator bools: isAttacking drives CucumberAttack and
 * isAttackingPlayer drives CucumberThrow. Start clears both first, so the object begins idle.
 */
using UnityEngine;

/// <summary>
/// Drives Cucumber's attack and throw animations from static flags that other scripts set.
/// </summary>
public class CucumberAttack : MonoBehaviour
{
    /// <summary>
    /// These are static, so one flag steers every object with this script at once.
    /// </summary>
    public static bool isAttacking = false;
    public static bool isAttackingPlayer = false;
    private Animator anim;

    void Start()
    {
        anim = GetComponent<Animator>();
        anim.SetBool("CucumberAttack", false);
        anim.SetBool("CucumberThrow", false);
    }

    void Update()
    {
        if (isAttacking)
        {
            anim.SetBool("CucumberAttack", true);
        }
        else
        {
            anim.SetBool("CucumberAttack", false);
        }
        if (isAttackingPlayer)
        {
            anim.SetBool("CucumberThrow", true);
        }
        else
        {
            anim.SetBool("CucumberThrow", false);
        }
    }
}
