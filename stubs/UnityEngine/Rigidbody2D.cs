// Stands in for the Unity engine: a 2D body. No gravity and no collision response: forces change
// the velocity of a body of mass 1 over one physics step of 0.02 s.
namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public bool isKinematic;

        public void AddForce(Vector2 force)
        {
            velocity = new Vector2(velocity.x + force.x * 0.02f, velocity.y + force.y * 0.02f);
        }
    }
}
