/// <summary>
/// Shared enums for terrain fill modes, terrain edge directions, path loop behaviour and JSON value
/// kinds, plus an interface for objects that can recreate their path.
/// </summary>
public enum Ferr2DT_FillMode
{
    Closed = 0,
    Skirt = 1,
    None = 2,
    InvertedClosed = 3,
    FillOnlyClosed = 4,
    FillOnlySkirt = 5,
}

public enum Ferr2DT_TerrainDirection
{
    Top = 0,
    Left = 1,
    Right = 2,
    Bottom = 3,
    /// <summary>
    /// None is 100, well apart from the four sides numbered 0 to 3.
    /// </summary>
    None = 100,
}

public interface Ferr2D_IPath
{
    void RecreatePath(bool aFullRebuild);
}

public enum Ferr2D_LoopMode
{
    Stop = 0,
    Loop = 1,
    Next = 2,
}

public enum Ferr_JSONType
{
    String = 0,
    Number = 1,
    Object = 2,
    Array = 3,
    Bool = 4,
}
