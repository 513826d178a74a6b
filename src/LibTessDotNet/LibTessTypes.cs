/*
 * Tessellator inputs and settings: vertices carrying user data, a callback for data at new
 * vertices, and choices of contour orientation, output element type and winding rule.
 */
namespace LibTessDotNet
{
    /// <summary>
    /// Gets a new vertex's position with the data and weights of the vertices it merges, and
    /// returns that vertex's data.
    /// </summary>
    public delegate object CombineCallback(Vec3 position, object[] data, float[] weights);

    public enum ContourOrientation
    {
        Original = 0,
        Clockwise = 1,
        CounterClockwise = 2,
    }

    public struct ContourVertex
    {
        public Vec3 Position;
        public object Data;
    }

    public enum ElementType
    {
        Polygons = 0,
        ConnectedPolygons = 1,
        BoundaryContours = 2,
    }

    public enum WindingRule
    {
        EvenOdd = 0,
        NonZero = 1,
        Positive = 2,
        Negative = 3,
        AbsGeqTwo = 4,
    }
}
