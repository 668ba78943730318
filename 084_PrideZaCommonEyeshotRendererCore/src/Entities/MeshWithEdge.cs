using devDept.Eyeshot.Entities;
using devDept.Geometry;

namespace PrideZa.Common.EyeshotRenderer.Core.Entities;

/// <summary>
/// A mesh drawn with its edges: the given edge lines, or with none given the mesh's own sharp edges, unless
/// edges are switched off.
/// </summary>
public class MeshWithEdge : Mesh
{
	public MeshWithEdge(Mesh mesh, Line[]? edges = null, bool showEdges = true)
		: base(mesh.Vertices.Select(v => v.Clone()).ToArray(), mesh.Triangles.Select(t => new IndexTriangle(t.V1, t.V2, t.V3)).ToArray(), mesh.NatureType)
	{
		Color = mesh.Color;
		ColorMethod = mesh.ColorMethod;
		LineWeight = mesh.LineWeight;
		LineWeightMethod = mesh.LineWeightMethod;
		LightWeight = mesh.LightWeight;
		VertexColors = mesh.VertexColors;
		Edges = edges;
		ShowEdges = showEdges;
		EdgeStyle = showEdges ? mesh.EdgeStyle : edgeStyleType.NoEdge;
	}

	/// <summary>The edge lines given; null to draw the mesh's own edges.</summary>
	public Line[]? Edges { get; }

	public bool ShowEdges { get; }

	public override void TransformBy(Transformation transformation)
	{
		base.TransformBy(transformation);
		if (Edges != null)
		{
			foreach (var edge in Edges)
			{
				edge.TransformBy(transformation);
			}
		}
	}
}
