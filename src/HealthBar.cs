using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's health bar. Full health is 3; hits, shells and bombs take it down one at a time.
/// </summary>
public class HealthBar : MonoBehaviour
{
    public Image healthbar;
    private float maxHealth = 3f;
    public static float health;

    void Start()
    {
        healthbar = GetComponent<Image>();
        health = maxHealth;
    }

    void Update()
    {
        healthbar.fillAmount = health / maxHealth;
    }
}
