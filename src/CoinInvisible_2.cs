/*
 * Hides the coins object until HealBarBald.health falls below zero, then shows it and destroys
 * itself.
 */
using UnityEngine;

public class CoinInvisible_2 : MonoBehaviour
{
    public GameObject coinss;
    void Start()
    {
        coinss.SetActive(false);
    }

    void Update()
    {
        if (HealBarBald.health < 0)
        {
            coinss.SetActive(true);
            Destroy(gameObject);
        }

    }
}
