/*
 * Builds and caches, in static fields, meshes holding one zero-area triangle per cell of a
 * totalWidth by totalHeight grid, split across meshes of at most 21666 triangles each. A
 * triangle's three vertices all sit at its cell's position in the -1..1 range with z 1. Its uv
 * gives the corners (0,0), (1,0) and (0,1), and its uv2 gives the cell's 0..1 coordinate.
 * GetMeshes reuses the cache when every mesh exists and the triangle count matches, and Cleanup
 * destroys the meshes.
 */
using System;
using UnityEngine;

[Serializable]
public class Triangles : MonoBehaviour
{
    [NonSerialized]
    public static Mesh[] meshes;
    
    [NonSerialized]
    public static int currentTris;

    public static bool HasMeshes()
    {
        if (meshes == null)
        {
            return false;
        }
        
        var i = 0;
        var mesh = default(Mesh);
        var mesh_cache = meshes;
        for (var length = mesh_cache.Length; i < length; i++)
        {
            mesh = mesh_cache[i];
            // Any missing or destroyed entry invalidates the whole cache.
            if (null == mesh)
                return false;
        }
        
        return true;
    }

    public static void Cleanup()
    {
        if (meshes == null)
        {
            return;
        }
        
        var mesh = default(Mesh);
        var i = 0;
        var mesh_cache = meshes;
        for (var length = mesh_cache.Length; i < length; i++)
        {
            mesh = mesh_cache[i];
            if (null != mesh)
            {
                // DestroyImmediate frees the mesh now rather than at the end of the frame.
                UnityEngine.Object.DestroyImmediate(mesh);
                mesh_cache[i] = null;
            }
        }
        
        meshes = null;
    }

    public static Mesh[] GetMeshes(int totalWidth, int totalHeight)
    {
        // The cache key is only the product, so a 100x50 grid reuses meshes built for 50x100.
        if (HasMeshes() && currentTris == totalWidth * totalHeight)
        {
            return meshes;
        }
        
        // 21666 triangles times 3 vertices is 64998, which fits within the 65535 vertices
        // addressable by 16-bit indices.
        var maxTrisPerMesh = 21666;
        var totalTris = totalWidth * totalHeight;
        currentTris = totalTris;
        
        // Example: a 200x200 grid has 40000 triangles, giving ceil(40000 / 21666) = 2 meshes of
        // 21666 and 18334.
        var meshCount = Mathf.CeilToInt(1.0f * totalTris / (1.0f * maxTrisPerMesh));
        meshes = new Mesh[meshCount];
        
        var j = 0;
        j = 0;
        
        while(j < totalTris)
        {
            var triCount = Mathf.FloorToInt(Mathf.Clamp(totalTris - j, 0, maxTrisPerMesh));
            meshes[j / maxTrisPerMesh] = GetMesh(triCount, j, totalWidth, totalHeight);
            j = j + maxTrisPerMesh;
        }
        
        return meshes;
    }

    public static Mesh GetMesh(int triCount, int triOffset, int totalWidth, int totalHeight)
    {
        var m = new Mesh();
        // DontSave keeps the generated mesh from being saved with the scene.
        m.hideFlags = HideFlags.DontSave;
        var vertices = new Vector3[triCount * 3];
        var uv = new Vector2[triCount * 3];
        var uv2 = new Vector2[triCount * 3];
        var triangles = new int[triCount * 3];
        
        var size = 0.0075f;
        
        for (var i = 0; i < triCount; i++)
        {
            var offset = i * 3;
            var id = triOffset + i;
            
            // id % totalWidth is integer arithmetic, so quadX is column / totalWidth and quadZ is
            // row / totalHeight.
            var quadX = Mathf.Floor(id % totalWidth) / totalWidth;
            var quadZ = Mathf.Floor(id / totalWidth) / totalHeight;
            
            // Maps 0..1 to -1..1, so quadX 0.5 lands at x 0.
            var pos = new Vector3(quadX * 2 - 1 + (0), quadZ * 2 - 1 + (0), 1.0f);
            
            vertices[offset + 0] = pos;
            vertices[offset + 1] = pos;
            vertices[offset + 2] = pos;
            
            uv[offset + 0] = new Vector2((0), 0.0f);
            uv[offset + 1] = new Vector2(1, 0.0f);
            uv[offset + 2] = new Vector2((0), 1);
            
            uv2[offset + 0] = new Vector2(quadX, quadZ);
            uv2[offset + 1] = new Vector2(quadX, quadZ);
            uv2[offset + 2] = new Vector2(quadX, quadZ);
            
            triangles[offset + 0] = offset + 0;
            triangles[offset + 1] = offset + 1;
            triangles[offset + 2] = offset + 2;
        }
        
        m.vertices = vertices;
        m.triangles = triangles;
        m.uv = uv;
        m.uv2 = uv2;
        
        return m;
    }

    public virtual void Main()
    {
    }
}
