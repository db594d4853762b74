using UnityEngine;

public class CoinInvisible : MonoBehaviour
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
        // Reveals coinss once HealthBarWhal.health drops below 0, then removes this watcher so it
        // fires once.
        if(HealthBarWhal.health < 0)
        {
            coinss.SetActive(true);
            Destroy(gameObject);
        }
    }
}
