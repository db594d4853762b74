using UnityEngine;

public class CannonRange : MonoBehaviour
{

    /// <summary>
    /// Shell lifetime in seconds, shared by all cannons. It is forced back into 0..5 every frame.
    /// </summary>
    public static int TimeDelete = 1;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (TimeDelete < 0)
        {
            TimeDelete = 0;
        }

        if (TimeDelete >5)
        {
            TimeDelete = 5;
        }

    }
}
