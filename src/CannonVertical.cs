using UnityEngine;

public class CannonVertical : MonoBehaviour
{
    public int RanTimerHigh = 3;
    public int RanTimerLow = 1;
    public GameObject CannonProjecticle;
    private float fireRate;
    private float nextFire;


    // Start is called before the first frame update
    void Start()
    {
        
        // Integer Random.Range excludes the upper bound. With 1 and 3 the interval is 1 or 2
        // seconds, chosen once per cannon.
        fireRate = Random.Range(RanTimerLow, RanTimerHigh);
        nextFire = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        
        CheakifTimeToFire();
    }
    void CheakifTimeToFire()
    {

        // Firing stops once the player's health is no longer positive.
        if (HealthBar.health > 0 && Time.time > nextFire)
        {
            Instantiate(CannonProjecticle,transform.position,Quaternion.identity);
            nextFire = Time.time + fireRate;
        }
    }
}
