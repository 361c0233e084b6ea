// Stand-in for the Unity engine: axis-aligned boxes and the plane queries that the scripts call.
using System;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// An axis-aligned box of the given size centred on its transform.
    /// </summary>
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal bool Overlaps(BoxCollider2D other) =>
            Math.Abs(transform.position.x - other.transform.position.x) < (size.x + other.size.x) / 2 &&
            Math.Abs(transform.position.y - other.transform.position.y) < (size.y + other.size.y) / 2;

        internal float DistanceTo(Vector2 point)
        {
            float x = Math.Max(Math.Abs(point.x - transform.position.x) - size.x / 2, 0);
            float y = Math.Max(Math.Abs(point.y - transform.position.y) - size.y / 2, 0);
            return (float)Math.Sqrt(x * x + y * y);
        }

        /// <summary>
        /// How far along the segment, from 0 to 1, it enters the box; -1 where it misses.
        /// </summary>
        internal float LineEntry(Vector2 start, Vector2 end)
        {
            float enter = 0, exit = 1;
            bool Clip(float from, float delta, float centre, float half)
            {
                if (delta == 0)
                    return Math.Abs(from - centre) <= half;
                float near = (centre - half - from) / delta, far = (centre + half - from) / delta;
                enter = Math.Max(enter, Math.Min(near, far));
                exit = Math.Min(exit, Math.Max(near, far));
                return enter <= exit;
            }
            return Clip(start.x, end.x - start.x, transform.position.x, size.x / 2) &&
                Clip(start.y, end.y - start.y, transform.position.y, size.y / 2) ? enter : -1;
        }
    }

    /// <summary>
    /// What a line query hit; false where it hit nothing.
    /// </summary>
    public struct RaycastHit2D
    {
        public Collider2D collider { get; }

        internal RaycastHit2D(Collider2D collider) => this.collider = collider;

        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    /// <summary>
    /// Queries over the active boxes of the scene whose layer is in the mask.
    /// </summary>
    public static class Physics2D
    {
        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) =>
            SceneManager.Boxes(layerMask).FirstOrDefault(box => box.DistanceTo(point) <= radius);

        /// <summary>
        /// The box that the segment from start to end touches first.
        /// </summary>
        public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask) =>
            new RaycastHit2D(SceneManager.Boxes(layerMask)
                .Select(box => (box, entry: box.LineEntry(start, end)))
                .Where(hit => hit.entry >= 0)
                .OrderBy(hit => hit.entry)
                .Select(hit => hit.box)
                .FirstOrDefault());
    }
}
