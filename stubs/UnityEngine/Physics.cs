// Stand-in for the Unity engine (UnityEngine): only the members this game calls, for running it without Unity.
namespace UnityEngine
{
    public abstract class Collider2D : Behaviour
    {
        public abstract bool OverlapPoint(Vector2 point);
    }

    /// <summary>An axis-aligned box centred on transform.position + offset; scale and rotation are ignored.</summary>
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1f, 1f);
        public Vector2 offset { get; set; }

        public override bool OverlapPoint(Vector2 point)
        {
            Vector2 centre = (Vector2)transform.position + offset;
            return Mathf.Abs(point.x - centre.x) <= size.x / 2f && Mathf.Abs(point.y - centre.y) <= size.y / 2f;
        }
    }

    public static class Physics2D
    {
        /// <summary>The last-created enabled collider on an active object that holds the point, or null.</summary>
        public static Collider2D OverlapPoint(Vector2 point)
        {
            var all = EngineLoop.components;
            for (int i = all.Count - 1; i >= 0; i--)
                if (all[i] is Collider2D c && c.enabled && c.gameObject.activeInHierarchy && c.OverlapPoint(point))
                    return c;
            return null;
        }
    }
}
