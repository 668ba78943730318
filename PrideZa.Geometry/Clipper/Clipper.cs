// The product's polygon clipper, in the namespace its callers use, carried out by the Clipper library
// (Angus Johnson's Vatti clipper, package ParagonClipper). Paths are on the integer grid of IntPoint2D.
using Lib = ClipperLib;

namespace PrideZa.Geometry.Clipper;

/// <summary>Options a clipper is created with.</summary>
public enum ClipperOptions
{
	/// <summary>Results have no touching or self-intersecting rings.</summary>
	StrictlySimple,
}

/// <summary>Whether a path is clipped or clips.</summary>
public enum PolyType
{
	Subject,
	Clip,
}

/// <summary>The Boolean operation of an execution.</summary>
public enum ClipType
{
	Intersection,
	Union,
	Difference,
}

/// <summary>Which winding numbers count as filled.</summary>
public enum PolyFillType
{
	/// <summary>Areas of a positive winding number.</summary>
	Positive,
}

/// <summary>Boolean operations on closed integer paths.</summary>
public class Clipper
{
	private readonly Lib.Clipper _clipper;

	public Clipper(ClipperOptions options)
	{
		_clipper = new Lib.Clipper(options switch
		{
			ClipperOptions.StrictlySimple => Lib.Clipper.ioStrictlySimple,
			_ => throw new ArgumentOutOfRangeException(nameof(options), options, null),
		});
	}

	/// <summary>Adds a subject or clip path; false when the path is too short to bound anything.</summary>
	public bool AddPath(List<IntPoint2D> path, PolyType type, bool closed)
	{
		ArgumentNullException.ThrowIfNull(path);
		var points = new List<Lib.IntPoint>(path.Count);
		foreach (IntPoint2D point in path)
			points.Add(new Lib.IntPoint(point.X, point.Y));
		return _clipper.AddPath(points, type == PolyType.Subject ? Lib.PolyType.ptSubject : Lib.PolyType.ptClip, closed);
	}

	/// <summary>
	/// Runs the operation on the paths added and fills <paramref name="solution"/> with the resulting outers,
	/// their holes as their children, and islands inside holes as the holes' children.
	/// </summary>
	public bool Execute(ClipType clipType, PolyTree solution, PolyFillType subjectFillType, PolyFillType clipFillType)
	{
		ArgumentNullException.ThrowIfNull(solution);
		var tree = new Lib.PolyTree();
		bool succeeded = _clipper.Execute(Of(clipType), tree, Of(subjectFillType), Of(clipFillType));
		solution.Childs.Clear();
		solution.Contour.Clear();
		if (succeeded)
			PolyNode.CopyChildren(tree, solution);
		return succeeded;
	}

	private static Lib.ClipType Of(ClipType type) => type switch
	{
		ClipType.Intersection => Lib.ClipType.ctIntersection,
		ClipType.Union => Lib.ClipType.ctUnion,
		ClipType.Difference => Lib.ClipType.ctDifference,
		_ => throw new ArgumentOutOfRangeException(nameof(type), type, null),
	};

	private static Lib.PolyFillType Of(PolyFillType type) => type switch
	{
		PolyFillType.Positive => Lib.PolyFillType.pftPositive,
		_ => throw new ArgumentOutOfRangeException(nameof(type), type, null),
	};
}

/// <summary>A ring of a clipping result with the rings directly inside it.</summary>
public class PolyNode
{
	public List<IntPoint2D> Contour { get; } = new();

	public List<PolyNode> Childs { get; } = new();

	internal static void CopyChildren(Lib.PolyNode from, PolyNode to)
	{
		foreach (Lib.PolyNode child in from.Childs)
		{
			var node = new PolyNode();
			foreach (Lib.IntPoint point in child.Contour)
				node.Contour.Add(new IntPoint2D(point.X, point.Y));
			CopyChildren(child, node);
			to.Childs.Add(node);
		}
	}
}

/// <summary>The root of a clipping result: it has no contour, and its children are the outer rings.</summary>
public class PolyTree : PolyNode
{
}
