using UnityEngine;

public class CoinInvisible_3 : MonoBehaviour
{
    public GameObject coinss;
    // Start is called before the first frame update
    void Start()
    {
        coinss.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Reveals coinss once CaptanHealhBar.health drops below 0, then removes this watcher so it
        // fires once.
        if(CaptanHealhBar.health < 0)
        {
            coinss.SetActive(true);
            Destroy(gameObject);
        }
    }
}
