using UnityEngine;
using UnityEngine.UI;

public class Couns : MonoBehaviour
{
    /// <summary>
    /// Shared total that every door reads and spends. Being static, it survives scene loads.
    /// </summary>
    public static int coin;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            coin++;
            Destroy(gameObject);
            SoundManager.PlaySound("PickUpCoin");
        }

    }

}
