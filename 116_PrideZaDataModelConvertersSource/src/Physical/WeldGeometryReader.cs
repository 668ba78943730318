using SyneLin.OpenModel.Connection;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Source.Physical.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using Point3DConv = PrideZa.DataModel.Converters.Source.Geometry3D.Point3DConverter;

namespace PrideZa.DataModel.Converters.Source.Physical;

/// <summary>
/// Reads a weld's <c>Geometry</c> into source <see cref="WeldLine"/>s. A line is kept only with both
/// endpoints and a non-degenerate length. The degenerate cases behave as follows:
/// <list type="bullet">
/// <item><description>a line with a missing or non-finite endpoint skips the weld;</description></item>
/// <item><description>a line with a length of <see cref="DegenerateLineLength"/> or less is taken as
/// a point at its midpoint;</description></item>
/// <item><description>a line with a non-finite side normal keeps both endpoints but drops the
/// normal.</description></item>
/// </list>
/// Where no line can be kept, a weld point is kept as a degenerate line
/// (<c>Start</c> <c>=</c> <c>End</c>), either a point read from the input or the midpoint of a
/// zero-length line; the point form is used only when no line is kept. A weld with no geometry,
/// a malformed line or point or an unknown geometry type yields <c>null</c>.
/// </summary>
internal sealed class WeldGeometryReader {
	private readonly Point3DConv _pointConverter;

	/// <summary>
	/// The length at or below which a <see cref="WeldLine"/> is not modelled.
	/// </summary>
	internal const double DegenerateLineLength = 0.0001d;

	/// <summary>
	/// Initializes the reader.
	/// </summary>
	/// <param name="pointConverter">The source <see cref="Point3D"/> converter; must not be <c>null</c>.</param>
	public WeldGeometryReader(Point3DConv pointConverter) {
		_pointConverter = pointConverter;
	}

	/// <summary>
	/// Reads <paramref name="source"/>'s <c>Geometry</c> into source <see cref="WeldLine"/>s. Degenerate
	/// cases are reported through <paramref name="report"/> (see the type XML); a weld with no geometry,
	/// a malformed line or point or an unknown geometry type yields <c>null</c>.
	/// </summary>
	public ReadWeldGeometry Read(WeldData source, Action<string> report) {
		// A null Geometry list and null entries are both treated as absent, so a list holding only
		// nulls is reported as having no geometry.
		var entries = (source.Geometry ?? new List<WeldGeometryData>()).Where(x => x != null).ToList();
		if (entries.Count == 0) {
			report("The weld has no geometry; the weld is skipped.");
			return null;
		}

		var lines = new List<WeldLine>();
		var points = new List<Point3D>();
		foreach (var entry in entries) {
			if (entry is WeldLineData line) {
				// One unreadable line aborts the whole weld rather than dropping just that line;
				// End is not read once Start has failed.
				if (!TryRead(line.Start, out var start) || !TryRead(line.End, out var end)) {
					report("A weld line has a missing or non-finite coordinate; the weld is skipped.");
					return null;
				}
				// The threshold is inclusive. Example: Start (0,0,0) and End (0.00006,0,0) are
				// 0.00006 apart, so a point is kept at (0.00003,0,0).
				if (Distance(start, end) <= DegenerateLineLength) {
					report("A weld line has zero length; it is taken as a point.");
					points.Add(new Point3D((start.X + end.X) / 2d, (start.Y + end.Y) / 2d, (start.Z + end.Z) / 2d));
					continue;
				}
				lines.Add(new WeldLine {
					Start = start,
					End = end,
					SideNormal = ReadSideNormal(line, report),
				});
			} else if (entry is WeldPointData point) {
				if (!TryRead(point.Position, out var position)) {
					report("A weld point has a missing or non-finite coordinate; the weld is skipped.");
					return null;
				}
				points.Add(position);
			} else {
				report($"Weld geometry of type {entry.GetType().Name} is not supported; the weld is skipped.");
				return null;
			}
		}

		// Lines take precedence, so points survive only when no line was kept.
		if (lines.Count > 0) {
			if (points.Count > 0) {
				report("The weld has lines and points; the points are dropped.");
			}
			// The weld's own Start and End come from the first kept line, in input order.
			return new ReadWeldGeometry(lines, lines[0].Start, lines[0].End);
		}

		// points is never empty here, because at least one entry exists and each entry either
		// added a line or a point or returned null.
		return new ReadWeldGeometry(Array.Empty<WeldLine>(), points[0], points[0]);
	}

	/// <summary>
	/// True when <paramref name="point"/> and all three coordinates are present and finite; writes the
	/// converted point to <paramref name="result"/> on success.
	/// </summary>
	private bool TryRead(SyneLin.OpenModel.Geometry3D.Point3D point, out Point3D result) {
		result = default(Point3D);
		if (point == null || !IsFinite(point.X) || !IsFinite(point.Y) || !IsFinite(point.Z))
			return false;
		result = _pointConverter.Convert(point);
		return true;
	}

	/// <summary>
	/// Converts <paramref name="line"/>'s <c>SideNormal</c>: <c>null</c> when there is none; a non-finite
	/// one is reported and ignored.
	/// </summary>
	private static Vector3D? ReadSideNormal(WeldLineData line, Action<string> report) {
		var normal = line.SideNormal;
		if (normal == null)
			return null;
		if (!IsFinite(normal.X) || !IsFinite(normal.Y) || !IsFinite(normal.Z)) {
			report("A weld line has a non-finite side normal; the side normal is ignored.");
			return null;
		}
		return new Vector3D(normal.X, normal.Y, normal.Z);
	}

	private static bool IsFinite(double value) => !double.IsNaN(value) && !double.IsInfinity(value);

	/// <summary>
	/// Very large finite coordinates can square to infinity, which exceeds the threshold, so such a
	/// line is kept.
	/// </summary>
	private static double Distance(Point3D a, Point3D b) =>
		Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y) + (a.Z - b.Z) * (a.Z - b.Z));
}
