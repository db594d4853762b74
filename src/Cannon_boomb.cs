/*
 * Each time a Player-tagged collider enters this trigger, it plays a hit sound and takes one point
 * of player health.
 */
using UnityEngine;

public class Cannon_boomb : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }


    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            SoundManager.PlaySound("HitPlayer2");
            HealthBar.health -= 1;
        }
    }
}
