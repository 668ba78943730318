using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Geometry;
using PrideZa.SteelCommon.Presentation3D.ViewModels;
using PrideZa.SteelCommon.Scene3D;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.Connections.PresentationLogic.Scene;

/// <summary>
/// Converts the fatigue section lines into scene slabs, so the fatigue geometry can be shown by the shared
/// scene renderer.
/// </summary>
internal static class FatigueSectionSceneGeometryFactory
{
	/// <summary>
	/// Slab thickness in model units.
	/// </summary>
	internal const double SlabThickness = 0.0005;

	/// <summary>
	/// How far the slab reaches beyond each plate face (model units).
	/// </summary>
	internal const double SlabOverhang = 0.02;

	/// <summary>
	/// Sections and directions shorter than this are treated as degenerate and skipped.
	/// </summary>
	private const double MinLength = 1e-9;

	/// <summary>
	/// Yields one slab per plate and section-line pair from both fatigue collections. A pair whose
	/// plate is not in the model, or whose slab cannot be built, is left out.
	/// </summary>
	public static IEnumerable<PlateSceneGeometry> Create(CheckResultsData results, IConnectionModel model)
	{
		foreach (FatigueCheckResData fatigueDataSource in results.FatigueChecks.Values.Concat(results.FatigueSectionsChecks.Values))
		{
			foreach ((int plateUid, List<System.Windows.Media.Media3D.Point3D> sectionLine) in ListExtensions.Zip(fatigueDataSource.PlateUID, fatigueDataSource.SectionLine))
			{
				if (!model.AllPlates.TryGetValue(plateUid, out IPlate? plate))
				{
					continue;
				}
				PlateSceneGeometry? slab = CreateSlab(sectionLine, plate);
				if (slab is not null)
				{
					yield return slab;
				}
			}
		}
	}

	/// <summary>
	/// Only the first and last points of the line are used. Returns null when the line has fewer
	/// than two points, the plate LCS is not an IMatrix44, the line is near zero length, or the
	/// line runs along the plate normal, where no slab plane exists.
	/// </summary>
	internal static PlateSceneGeometry? CreateSlab(IReadOnlyList<System.Windows.Media.Media3D.Point3D> line, IPlate plate)
	{
		if (line.Count < 2 || plate.LCS is not CI.Geometry3D.IMatrix44 plateLcs)
		{
			return null;
		}
		Point3D first = ToScenePoint(line[0]);
		Point3D last = ToScenePoint(line[line.Count - 1]);
		Vector3D along = (last - first).Normalize;
		Vector3D plateNormal = plateLcs.ToCoordinateSystem().AxisZ.Normalize;
		// Normal projected off `along`, i.e. the direction the slab's depth (thickness) runs along.
		Vector3D across = plateNormal - (plateNormal | along) * along;
		if ((last - first).Magnitude < MinLength || across.Magnitude < MinLength)
		{
			return null;
		}
		Vector3D normal = across.Normalize;
		CoordinateSystem lcs = new CoordinateSystem
		{
			Origin = first,
			AxisX = along,
			AxisY = normal,
			AxisZ = along * normal,
		};
		Point2D Local(Point3D point)
		{
			Point3D localPoint = lcs.ToLocal(point);
			return new Point2D(localPoint.X, localPoint.Y);
		}
		// Spans the plate thickness, extended by SlabOverhang beyond each face.
		Vector3D normalOffset = (plate.Thickness / 2d + SlabOverhang) * plateNormal;
		Point3D start = first - normalOffset;
		Point3D end = last - normalOffset;
		PolyLine2D outline = new PolyLine2DBuilder()
			.AddLine(Local(start), Local(end))
			.AddLine(Local(end), Local(last + normalOffset))
			.AddLine(Local(last + normalOffset), Local(first + normalOffset))
			.AddLine(Local(first + normalOffset), Local(start))
			.Build();
		return new PlateSceneGeometry
		{
			Name = string.Empty,
			Lcs = lcs,
			Region = new Region2D(outline),
			Thickness = SlabThickness,
		};
	}

	private static Point3D ToScenePoint(System.Windows.Media.Media3D.Point3D point)
	{
		return new Point3D(point.X, point.Y, point.Z);
	}
}
