using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.Connections.Commands;
using SyneLin.Connections.Model;
using PrideZa.SteelCommon.Scene3D.Dimensions;

using CI.Geometry3D;

namespace PrideZa.Connections.PresentationLogic.Scene.Dimensions
{
	/// <summary>
	/// Trims a connection's dimension set back to a clipping-box image.
	/// </summary>
	public static class ClippingBoxDimensionFilter
	{
		/// <summary>
		/// Drops every dimension whose Z axis lies between 45° and 135° from the box plate's Z axis, and pulls
		/// the remaining linear dimensions' measuring points onto the front plane. <paramref name="boxPlate"/>
		/// is the plate whose LCS orients the box; the front plane lies at 90 % of <paramref name="box"/>'s
		/// <c>Front</c> on that axis (of the negated <c>Back</c> for a <c>Reverse</c>d box).
		/// </summary>
		public static IReadOnlyList<ConnectionDimension> Apply(
			IReadOnlyList<ConnectionDimension> dimensions, IPlate boxPlate, ConModeler.ConnectionPlugIn.ClippingBoxData box)
		{
			// Built from the plate's normalized X and Y axes, so the local Z set in MoveForward is
			// measured along the box plate's Z axis.
			var lcs = new Matrix44(boxPlate.LCS.Origin, boxPlate.LCS.AxisX.Normalize, boxPlate.LCS.AxisY.Normalize);
			// Front 100 gives 90. A reversed box with Back 100 gives -90.
			double frontPlanePosition = (box.Reverse ? -box.Back : box.Front) * 0.9;

			var result = new List<ConnectionDimension>(dimensions.Count);
			foreach (var dimension in dimensions)
			{
				if (RemoveFromClippingBox(dimension, lcs))
				{
					continue;
				}

				if (dimension is LinearDimension linear)
				{
					MoveForward(linear, lcs, frontPlanePosition);
				}

				result.Add(dimension);
			}
			return result;
		}

		private static void MoveForward(LinearDimension dimLine, IMatrix44 lcs, double frontPlanePosition)
		{
			// With no collision points, the first point of the first geometry becomes the only
			// one. A dimension without geometry is left unmoved.
			if (dimLine.CollisionPoints == null || !dimLine.CollisionPoints.Any())
			{
				if (dimLine.DimensionGeometry.Any())
				{
					var geometry = dimLine.DimensionGeometry.First();
					if (geometry.Any())
					{
						dimLine.CollisionPoints = new List<IPoint3D> { new Point3D(geometry.First()) };
					}
					else
					{
						return;
					}
				}
				else
				{
					return;
				}
			}

			for (int i = 0, e = dimLine.CollisionPoints.Count; i < e; i++)
			{
				// Only local Z is replaced, so each point keeps its in-plane position.
				IPoint3D p = lcs.TransformToLCS(dimLine.CollisionPoints[i]);
				p.Z = frontPlanePosition;

				dimLine.CollisionPoints[i] = lcs.TransformToGCS(p);
			}
		}

		/// <summary>True for a dimension whose Z axis lies between 45° and 135° from the box's.</summary>
		private static bool RemoveFromClippingBox(ConnectionDimension dimLine, IMatrix44 lcs)
		{
			double angle = GeometryTools.GetAngleBetweenVectors(dimLine.LCS.AxisZ, lcs.AxisZ);
			const double minAngle = Math.PI / 4;
			const double maxAngle = Math.PI / 2 + Math.PI / 4;
			// Exactly 45° and 135° fall inside the range, so such dimensions are removed.
			if (angle < minAngle || angle > maxAngle)
			{
				return false;
			}
			return true;
		}
	}
}
