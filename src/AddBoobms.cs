/*
 * A pickup that, when a Player-tagged collider enters its trigger, plays a sound, shakes the main
 * camera, adds five bombs to the player's count and removes itself.
 */
using UnityEngine;
using UnityEngine.UI;
public class AddBoobms : MonoBehaviour
{
    private Animator camAnim;
    void Start()
    {
        camAnim = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Animator>();
    }

    void Update()
    {

    }
    private void  OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            SoundManager.PlaySound("BoombPlus");
            camAnim.SetTrigger("Shake");
            Player.bomscount += 5;
            Destroy(gameObject);
        }


    }
}
