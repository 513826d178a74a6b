/*
 * Four corner positions for anchoring a label, each stored in one byte.
 */
namespace CodeStage.AdvancedFPSCounter.Label
{
    public enum LabelAnchor : byte
    {
        UpperLeft = 0,
        UpperRight = 1,
        LowerLeft = 2,
        LowerRight = 3,
    }
}
