/*
 * Decides which face of its edge plate a fillet weld sits on. Resolve accepts the weld only when
 * every line runs along the plate outline and every side normal points the same way along plate Z.
 * SignedArea's outline winding then picks Fillet or FilletInv, and any failed check returns the
 * weld's existing type.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Linq;
using PrideZa.DataModel.Common.Enums;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Converters.Geometric.Operations.Common;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.Operations;

/// <summary>
/// Resolve a fillet weld's legacy side from the CBM explicit lines with respect to the outline.
/// </summary>
internal static class WeldFilletSide
{
	private const double FaceAlignment = 0.5;

	internal static WeldType Resolve(Weld weld)
	{
		// Fillets with no lines, and fillets whose edge part index is out of range or not a plate,
		// keep their type.
		if (weld.WeldType != WeldType.Fillet || weld.Lines.Count == 0 || weld.EdgePartIndex < 0
				|| weld.EdgePartIndex >= (weld.ConnectedParts?.Count ?? 0)
				|| weld.ConnectedParts[weld.EdgePartIndex] is not Plate plate)
		{
			return weld.WeldType;
		}

		List<(double X, double Y)> outline = OperationConverterHelpers.OutlineVertices(plate.Geometry);
		if (outline.Count < 3)
		{
			return weld.WeldType;
		}

		double signedArea = SignedArea(outline);
		if (Math.Abs(signedArea) < 1e-9)
		{
			return weld.WeldType;
		}

		bool counterClockwise = signedArea > 0;
		bool? singleSide = null;
		foreach (WeldLine line in weld.Lines)
		{
			if (line.SideNormal is not { } side || !IsOnOutline(plate, outline, line))
			{
				return weld.WeldType;
			}

			Vector3D z = plate.LCS.ZAxis;
			double length = Math.Sqrt(side.X * side.X + side.Y * side.Y + side.Z * side.Z);
			// Cosine between side normal and plate Z. For example, normal (1,0,1) gives about
			// 0.707 and passes the 0.5 threshold, while an in-plane normal gives 0 and is
			// rejected.
			double alignment = length > 1e-9 ? (side.X * z.X + side.Y * z.Y + side.Z * z.Z) / length : 0;
			if (Math.Abs(alignment) < FaceAlignment)
			{
				return weld.WeldType;
			}

			bool positive = alignment > 0;
			if (singleSide.HasValue && singleSide.Value != positive)
			{
				return weld.WeldType;
			}

			singleSide = positive;
		}

		// singleSide always has a value here because Lines is non-empty. A +Z side on a
		// counterclockwise outline gives Fillet.
		return singleSide == counterClockwise ? WeldType.Fillet : WeldType.FilletInv;
	}

	private static bool IsOnOutline(Plate plate, List<(double X, double Y)> outline, WeldLine line)
	{
		// Start, end and midpoint must each lie within the plate's normal band and within 0.003 of
		// the outline in plate-local coordinates.
		Point3D[] samples = [line.Start, line.End, new Point3D((line.Start.X + line.End.X) / 2, (line.Start.Y + line.End.Y) / 2, (line.Start.Z + line.End.Z) / 2)];
		double band = OperationConverterHelpers.PlateNormalBand(plate);
		return samples.All(s =>
		{
			(double x, double y, double z) = OperationConverterHelpers.ToPlateLocal(plate, s);
			return Math.Abs(z) <= band && OperationConverterHelpers.DistanceToBoundary(outline, x, y) <= 0.003;
		});
	}

	private static double SignedArea(List<(double X, double Y)> v)
	{
		double a = 0;
		// Shoelace sum with j trailing i. The square (0,0),(1,0),(1,1),(0,1) sums to 2, giving
		// area +1, so counterclockwise is positive.
		for (int i = 0, j = v.Count - 1; i < v.Count; j = i++)
		{
			a += (v[j].X * v[i].Y) - (v[i].X * v[j].Y);
		}

		return a / 2;
	}
}
