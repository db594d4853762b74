/*
 * Lets the player drop through a one-way platform with S and make it solid again with Space, by
 * rotating its PlatformEffector2D. Both keys work only while a downward ray of length distance
 * from groundcheak hits nothing on whatisground.
 */
using UnityEngine;

public class Platform : MonoBehaviour
{
    PlatformEffector2D effector;
    public float distance;
    public Transform groundcheak;
    public LayerMask whatisground;
    // Start is called before the first frame update
    void Start()
    {
        effector = GetComponent<PlatformEffector2D>();
    }

    // Update is called once per frame
    void Update()
    {
        RaycastHit2D hitInfo = Physics2D.Raycast(groundcheak.position, Vector2.down, distance, whatisground);
        if (!hitInfo.collider)
        {
            if (Input.GetKeyDown(KeyCode.S))
            {
                // At 180 the solid side points down, so bodies above fall through; at 0 the top is
                // solid again.
                effector.rotationalOffset = 180f;
            }

            if (Input.GetKey(KeyCode.Space))
            {
                effector.rotationalOffset = 0f;
            }
        }

    }
}
