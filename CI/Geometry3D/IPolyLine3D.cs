using System.Collections.Generic;

namespace CI.Geometry3D
{
	/// <summary>
	/// A chain of 3D segments, each starting where the previous one ends.
	/// </summary>
	public interface IPolyLine3D
	{
		/// <summary>The segments in order.</summary>
		IList<ISegment3D> Segments { get; }

		/// <summary>Number of segments.</summary>
		int Count { get; }

		/// <summary>The segment at <paramref name="index"/>.</summary>
		ISegment3D this[int index] { get; }

		/// <summary>True when the last segment ends at the start point of the first one.</summary>
		bool IsClosed { get; }

		/// <summary>Total length of the segments.</summary>
		double GetLength();

		/// <summary>
		/// The point at the relative position <paramref name="relativePosition"/> (0 the start,
		/// 1 the end) measured along the length of the polyline.
		/// </summary>
		IPoint3D GetPointOnPolyLine(double relativePosition);

		/// <summary>The start point of each segment and the end point of the last one.</summary>
		IList<IPoint3D> GetPolylinePoints();

		/// <summary>True when there is a segment and every segment is valid.</summary>
		bool IsValid();

		/// <summary>Appends a segment.</summary>
		void Add(ISegment3D segment);

		/// <summary>
		/// Closes the polyline: when the last segment does not end at the first start point, a
		/// straight segment back to it is appended.
		/// </summary>
		void Close();
	}
}
