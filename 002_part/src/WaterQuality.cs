 
/// <summary>
/// Simple enumaration used to determine what kind of water shader LOD.  This allows the script to 
/// degrade the shader if needed for performance.
/// </summary>
public enum WaterQuality
{
    /// <summary>
    /// Values rise with quality.
    /// </summary>
    High = 2,
    Medium = 1,
    /// <summary>
    /// Zero, so an unset WaterQuality defaults to Low.
    /// </summary>
    Low = 0,
}
