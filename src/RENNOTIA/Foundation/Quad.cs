namespace RENNOTIA.Foundation
{
    /// <summary>
    /// A basic need in our poker game, since we can't rely on mesh building in unity.
    /// This is a basic quad utility class for the purposes of field mesh deformation.
    /// </summary>
    public class Quad
    {
        public PhantomPoint[] points;

        /// <summary>
        /// Copies the coordinates, so later changes to the passed points do not move the quad.
        /// </summary>
        public Quad(PhantomPoint p1, PhantomPoint p2, PhantomPoint p3, PhantomPoint p4)
        {
            points = new PhantomPoint[4];
            points[0] = new PhantomPoint(p1.x, p1.y);
            points[1] = new PhantomPoint(p2.x, p2.y);
            points[2] = new PhantomPoint(p3.x, p3.y);
            points[3] = new PhantomPoint(p4.x, p4.y);
        }

        /// <summary>
        /// A helper property to convert this quad into vertices for use in a mesh.
        /// </summary>
        public UnityEngine.Vector2[] Verticies
        {
            // Builds a new array on each get, in the same corner order as the constructor.
            get
            {
                return new UnityEngine.Vector2[] {
                new UnityEngine.Vector2(points[0].x, points[0].y),
                new UnityEngine.Vector2(points[1].x, points[1].y),
                new UnityEngine.Vector2(points[2].x, points[2].y),
                new UnityEngine.Vector2(points[3].x, points[3].y) };
            }
        }
    }
}
