/*
 * GetMeshes(200, 200) splits its triangles over two meshes of 21666 and 18334, and returns the
 * same array until one mesh is destroyed.
 */
using UnityEngine;
using Xunit;

public class TrianglesTest
{
	[Fact]
	public void MeshesAreCachedUntilOneIsDestroyed()
	{
		Mesh[] meshes = Triangles.GetMeshes(200, 200);
		Assert.Equal(new[] { 21666 * 3, 18334 * 3 }, new[] { meshes[0].triangles.Length, meshes[1].triangles.Length });
		Assert.Same(meshes, Triangles.GetMeshes(200, 200));
		Object.DestroyImmediate(meshes[1]);
		Assert.False(Triangles.HasMeshes());
		Assert.NotSame(meshes, Triangles.GetMeshes(200, 200));
		Triangles.Cleanup();
		Assert.False(Triangles.HasMeshes());
	}
}
