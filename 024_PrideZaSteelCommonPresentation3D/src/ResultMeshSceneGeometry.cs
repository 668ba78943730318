using System;
using System.Collections.Generic;
using System.Drawing;
using PrideZa.Geometry;

namespace PrideZa.SteelCommon.Presentation3D.ViewModels;

/// <summary>
/// Parameters of a result mesh. One instance covers the
/// triangles of any number of color groups.
/// </summary>
public sealed class ResultMeshSceneGeometry
{
	public required string Name { get; init; }

	/// <summary>Triangles of the mesh, one group per color.</summary>
	public required IReadOnlyList<ResultMeshColorGroup> ColorGroups { get; init; }

	/// <summary>Mesh lines as point pairs.</summary>
	public required IReadOnlyList<Point3D> MeshLines { get; init; }

	public Color? MeshLineColor { get; init; }

	public float? MeshLineWeight { get; init; }

	/// <summary>
	/// This defaults to Empty rather than null. The default formatter keeps four significant
	/// digits. For example, 3.14159 becomes "3.142" and 12345.6 becomes "1.235E+04".
	/// </summary>
	public ResultMeshValueProbe ValueProbe { get; init; } = ResultMeshValueProbe.Empty;

	/// <summary>Formatting of result values.</summary>
	public Func<double, string> FormatValue { get; init; } = static value => value.ToString("G4");
}

/// <summary>
/// Triangles of one color.
/// </summary>
public sealed class ResultMeshColorGroup
{
	/// <summary>
	/// Six vertices give two triangles, and any remainder beyond a multiple of three forms no
	/// triangle.
	/// </summary>
	public required Color Color { get; init; }

	/// <summary>Three consecutive positions define one triangle.</summary>
	public required IReadOnlyList<Point3D> TriangleVertices { get; init; }
}
