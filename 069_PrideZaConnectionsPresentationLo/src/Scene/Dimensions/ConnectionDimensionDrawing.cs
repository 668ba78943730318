using PrideZa.Geometry;
using System.Collections.Generic;

namespace PrideZa.Connections.PresentationLogic.Scene.Dimensions
{
	/// <summary>
	/// Drawing snapshot of one connection dimension: lines, arcs, arrowheads and positioned labels in world
	/// coordinates.
	/// </summary>
	public sealed record ConnectionDimensionDrawing(
		IReadOnlyList<LineSegment3D> Lines,
		IReadOnlyList<ArcSegment3D> Arcs,
		IReadOnlyList<ConnectionDimensionArrow> Arrows,
		IReadOnlyList<ConnectionDimensionLabel> Labels)
	{
		/// <summary>
		/// A shared instance whose four lists are all empty.
		/// </summary>
		public static ConnectionDimensionDrawing Empty { get; } = new(
			System.Array.Empty<LineSegment3D>(),
			System.Array.Empty<ArcSegment3D>(),
			System.Array.Empty<ConnectionDimensionArrow>(),
			System.Array.Empty<ConnectionDimensionLabel>());

		/// <summary>
		/// True only when all four lists are empty. A drawing holding only labels is not empty.
		/// </summary>
		public bool IsEmpty => Lines.Count == 0 && Arcs.Count == 0 && Arrows.Count == 0 && Labels.Count == 0;
	}

	/// <summary>
	/// Three-point arrowhead in world space: its tip and the two corners of its base.
	/// </summary>
	public readonly record struct ConnectionDimensionArrow(Point3D Tip, Point3D Base1, Point3D Base2);
}
