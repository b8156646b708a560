/// <summary>
/// This simple little Enum lets you determine how the decal geometry will be generated.  Default is for
/// decal geometry to be created based off of the Source Geometry.  However, if you are using
/// a considerable amount of detail geoemtry, sich as blades of grass, then you may want to try
/// generating the decal geometry from the Mesh Filter.  Additionally you can always edit the decal
/// code.
/// </summary>
public enum DecalMode
{
    /// <summary>
    /// Mesh Collider.
    /// </summary>
    MESH_COLLIDER = 0,
 
    /// <summary>
    /// Mesh Filter.
    /// </summary>
    MESH_FILTER = 1
}
