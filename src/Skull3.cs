using UnityEngine;

public class Skull3 : MonoBehaviour
{

    SpriteRenderer sprite;
    // Start is called before the first frame update
    void Start()
    {
        sprite = GetComponent<SpriteRenderer>();
        sprite.sortingOrder = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Quest4 sets this flag when its third skull zone is touched. The skull then removes
        // itself.
        if (Quest4.DestroySkull3 == true)
        {
            Destroy(gameObject);
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player")==true)
        {
            // Order 14 draws the skull over lower-ordered sprites once the player touches it.
            sprite.sortingOrder = 14;
        }
    }
}
