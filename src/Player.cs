using UnityEngine;

/// <summary>
/// The player (named and tagged "Player"). Holds the bomb count, the flag that quiets Clone's
/// explosion sound while the whale eats a bomb, and the player's Animator that the doors trigger.
/// </summary>
public class Player : MonoBehaviour
{
    public static int bomscount;
    public static bool boombsound = false;
    public static Animator Indoor;

    void Start()
    {
        Indoor = GetComponent<Animator>();
    }
}
