using UnityEngine;

public class CannonSpawn : MonoBehaviour
{
    public GameObject CannonProjecticle;
    private float fireRate;
    private float nextFire;
    // Start is called before the first frame update
    void Start()
    {
        fireRate = 1f;
        nextFire = Time.time;

    }

    // Update is called once per frame
    void Update()
    {
       
        CheakifTimeToFire();
    }
    void CheakifTimeToFire()
    {

        // Fires once per second while the cannon has health. At most one shot happens per frame,
        // with no catch-up after a long frame.
        if (HealthBarCannon.health > 0 && Time.time > nextFire)
        {
            Instantiate(CannonProjecticle,transform.position,Quaternion.identity);
            nextFire = Time.time + fireRate;
        }
    }
}
