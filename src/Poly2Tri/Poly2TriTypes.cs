/*
 * Enums for orientation tests and triangulation settings; DTSweep is the only algorithm listed.
 */
namespace Poly2Tri
{
    public enum Orientation
    {
        CW = 0,
        CCW = 1,
        Collinear = 2,
    }

    public enum TriangulationAlgorithm
    {
        DTSweep = 0,
    }

    public enum TriangulationMode
    {
        Unconstrained = 0,
        Constrained = 1,
        Polygon = 2,
    }
}
