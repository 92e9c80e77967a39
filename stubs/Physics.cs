// Stand-in for the Unity engine's 2D physics (Rigidbody2D, Collision2D, Physics2D, Physics): no
// gravity and no collision detection; bodies move by their velocity each frame, and the host
// delivers collisions with SendMessage.
namespace UnityEngine
{
    public enum ForceMode2D { Force, Impulse }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public bool isKinematic;
        public float mass = 1;

        public Vector2 position
        {
            get { return transform.position; }
            set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
        }

        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
        {
            if (isKinematic)
                return;
            float scale = mode == ForceMode2D.Impulse ? 1 / mass : Time.deltaTime / mass;
            velocity = new Vector2(velocity.x + force.x * scale, velocity.y + force.y * scale);
        }

        public void AddForceAtPosition(Vector2 force, Vector2 position, ForceMode2D mode = ForceMode2D.Force)
        {
            AddForce(force, mode);
        }
    }

    public class Collision2D
    {
        public GameObject gameObject;
        public Rigidbody2D rigidbody;

        public Collision2D(GameObject other)
        {
            gameObject = other;
            rigidbody = other.GetComponent<Rigidbody2D>();
        }
    }

    public struct RaycastHit2D
    {
        public Transform transform;
    }

    public static class Physics2D
    {
        /// <summary>
        /// Ignores direction and needs a Rigidbody2D, not a collider: the first body whose
        /// localScale box around its position holds origin is hit, unlike Unity's cast along a
        /// line.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            RaycastHit2D hit = new RaycastHit2D();
            foreach (GameObject o in SceneManagement.Host.objects)
            {
                Transform t = o.transform;
                if (o.activeInHierarchy && o.GetComponent<Rigidbody2D>() != null
                    && System.Math.Abs(origin.x - t.position.x) <= t.localScale.x / 2
                    && System.Math.Abs(origin.y - t.position.y) <= t.localScale.y / 2)
                {
                    hit.transform = t;
                    break;
                }
            }
            return hit;
        }
    }

    public static class Physics
    {
        public static Vector3 gravity { get { return new Vector3(0, -9.81f, 0); } }
    }
}
