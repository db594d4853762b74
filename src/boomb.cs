using UnityEngine;

/// <summary>
/// A bomb the whale can eat. While EatBoomb holds DestroyBoomb set, every bomb removes itself.
/// </summary>
public class boomb : MonoBehaviour
{
    public static bool DestroyBoomb = false;

    void Update()
    {
        if (DestroyBoomb)
        {
            Destroy(gameObject);
        }
    }
}
