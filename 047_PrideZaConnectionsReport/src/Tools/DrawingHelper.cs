/*
 * Draws a steel plate's outline into a 2D scene, with bolt positions marked and bolt holes cut,
 * plus optional dimensions and a text label. DrawPlateShape builds a new Plate from the input and
 * orients its LCS with SetBestPlateOrientation. Each bolt of every grid attached to the plate is
 * carried from grid coordinates to global and then into that LCS. Holes become circles or ovals
 * wound opposite to the outline before the region is added. GetPlateInfo formats the label from
 * the plate's outline bounds, thickness and material.
 */
using CI.Common.UnitConverters;
using CI.Geometry2D;
using CI.Geometry3D;
using CI.GiCL2D;
using CI.SceneDrw2D;
using CI.UI.Presentation2D;
using SyneLin.Connections.Model;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace PrideZa.Connections.Report.Tools
{
	public static class DrawingHelper
	{
		/// <summary>
		/// Placeholders as filled by GetPlateInfo: {0} thickness, {1} outline height, {2} outline
		/// width, {3} HTML-encoded material name.
		/// </summary>
		public const string PlateDimensions = "P{0}x{1}-{2} ({3})";

		/// <summary>
		/// Creates a fresh scene and fills it through the overload below.
		/// </summary>
		public static Scene2D DrawPlateShape
			(
				IPlate plate,
				IConnectionModel conModel,
				bool dimensionLines,
				bool drawBoltNames = false,
				bool landscapePicture = false,
				bool drawPlateInfo = true
			)
		{
			Scene2D scene = new Scene2D();

			DrawPlateShape
			(
				scene,
				plate,
				conModel,
				dimensionLines,
				drawBoltNames,
				landscapePicture,
				drawPlateInfo
			);

			return scene;
		}

		public static void DrawPlateShape
			(
				Scene2D scene,
				IPlate plate,
				IConnectionModel conModel,
				bool dimensionLines,
				bool drawBoltNames = false,
				bool landscapePicture = false,
				bool drawPlateInfo = true
			)
		{
			IPlate plateForDrawing = new Plate(plate);
			// The returned angle is later subtracted from slot angles so slots turn with the
			// reoriented drawing.
			double rotationAngleShape = SetBestPlateOrientation(landscapePicture, plateForDrawing);

			Path2D mainShape = plateForDrawing.GetShape();
			Path2D plateShape = new Path2D();
			foreach (Path2D.Polyline polyline in mainShape.Polylines)
			{
				// Holes are added to this separate path built from cloned polylines, not to the
				// path GetShape returned.
				plateShape.AddPolyline(polyline.Clone(false));
			}
			Scene2D.FontPattern fontPattern = new Scene2D.FontPattern();
			fontPattern.Color = Colors.Blue;

			// Holes take the winding opposite to the first polyline so the region shows them as
			// openings.
			bool isClockWise = plateShape.Polylines[0].IsClockwise();

			foreach (IFastenerGrid grid in conModel.ConnectorGrids.Values)
			{
				// Only grids that list this plate, matched by UniqueId, contribute bolts.
				if (grid.ConnectedParts.FirstOrDefault(x => x.Plate.UniqueId == plate.UniqueId) != null)
				{
					foreach (IConnector bolt in grid.Fasteners)
					{
						IPoint3D point3D = grid.LCS.TransformToGCS(new Point3D(bolt.PositionInGrid.X, bolt.PositionInGrid.Y, 0));
						// Grid-local bolt position to global, then into the reoriented plate LCS,
						// so marks sit on the rotated outline.
						IPoint3D boltPosition = plateForDrawing.LCS.TransformToLCS(point3D);

						scene.AddMark(new System.Windows.Point(boltPosition.X, boltPosition.Y), Scene2D.MarkShape.Cross, -0.003, Colors.Black);

						// With bolt names on, only the cross and label are drawn and no hole
						// geometry is cut.
						if (drawBoltNames)
						{
							scene.AddText(bolt.UniqueId.MaskNodeId().ToString(), -0.003, new Point(boltPosition.X, boltPosition.Y), 0, Scene2D.TextAlign.MiddleCenter, fontPattern);
						}
						else
						{
							double boltBoreHoleDiameter = bolt.Properties.BoreHole;

							var slottedhole = bolt.GetSlottedHoleByPlateId(plate.UniqueId);
							if (slottedhole != null && slottedhole.IsSlottedHole())
							{
								// Extra slot length is d·(SizeFactor − 1); e.g. bore 22 with
								// factor 1.5 gives 11 × 22.
								var slotSize = new Size(
									boltBoreHoleDiameter * slottedhole.SizeFactor - boltBoreHoleDiameter,
									boltBoreHoleDiameter
								);

								plateShape.AddOval(new Oval2D(
									new Point(boltPosition.X, boltPosition.Y),
									slotSize,
									slottedhole.Angle - rotationAngleShape
								), !isClockWise);
							}
							else
							{
								plateShape.AddCirle(new System.Windows.Point(boltPosition.X, boltPosition.Y), bolt.Properties.BoreHole / 2, !isClockWise);
							}
						}
					}
				}
			}

			// With dimensions, a thicker pen is used and the boundary is regenerated so the label
			// is placed 15% of the width and height beyond the dimensioned extent.
			if (dimensionLines)
			{
				scene.AddRegion(plateShape, new Scene2D.Pen(Colors.Black, -0.0006));
				CI.UI.Presentation2D.DrawingHelper.DrawOutlineDimension(scene, plateShape);
				scene.RegenerateBoundary();
				if (drawPlateInfo)
				{
					scene.AddText(GetPlateInfo(plateForDrawing), -0.004, new Point(scene.Bounds.Right + scene.Bounds.Width * 0.15, scene.Bounds.Bottom + scene.Bounds.Height * 0.15), 0, Scene2D.TextAlign.BottomLeft, null);
				}
			}
			else
			{
				scene.AddRegion(plateShape, new Scene2D.Pen(Colors.Black, -0.0002));
			}
		}

		/// <summary>
		/// Moves a point one unit along global Z from the plate origin into the plate LCS and
		/// measures the angle of its in-plane X,Y against (0,1); that angle is taken before the
		/// landscape turn. Landscape adds +π/2 about the plate Z axis; an angle strictly between
		/// the two bounds adds −π. Possible results: 0, π/2, −π, or −π/2 when both apply.
		/// </summary>
		public static double SetBestPlateOrientation(bool landscapePicture, IPlate plateForDrawing)
		{
			//Setting best orientation of plate via semi-magic formula

			IPoint3D pointForRot = plateForDrawing.LCS.TransformToLCS(new Point3D(plateForDrawing.LCS.Origin.X, plateForDrawing.LCS.Origin.Y, plateForDrawing.LCS.Origin.Z + 1));
			Vector vecFirst = new Vector(0, 1);
			Vector vecSecond = new Vector(pointForRot.X, pointForRot.Y);

			double angle = GeomTools2D.AngleBetweenVectors(vecFirst, vecSecond);

			double rotationAngleShape = 0;

			if (landscapePicture == true)
			{
				plateForDrawing.LCS.Rotate(Math.PI / 2, plateForDrawing.LCS.AxisZ);
				rotationAngleShape += Math.PI / 2;
			}

			if ((angle > 2.67035375555132400) && (angle < 3.6128315516282616))
			{
				plateForDrawing.LCS.Rotate(-Math.PI, plateForDrawing.LCS.AxisZ);
				rotationAngleShape += -Math.PI;
			}

			return rotationAngleShape;
		}

		/// <summary>
		/// Height is passed before width, matching the {1}x{2} order in PlateDimensions.
		/// </summary>
		public static string GetPlateInfo(IPlate plate)
		{
			Path2D mainShape = plate.GetShape();
			Path2D plateShape = new Path2D();
			foreach (Path2D.Polyline polyline in mainShape.Polylines)
			{
				plateShape.AddPolyline(polyline.Clone(false));
			}

			CI.Common.UnitConverters.PLConverter PLlength = new CI.Common.UnitConverters.PLConverter();
			ThicknessUnitConverter PLthickness = new ThicknessUnitConverter();
			Rect2D bounds = plateShape.MakeBoundary();

			string thickness = PLthickness.Convert(plate.Thickness, typeof(string), null, null) as string;
			string bw = PLlength.Convert(bounds.Width, typeof(string), null, null) as string;
			string bh = PLlength.Convert(bounds.Height, typeof(string), null, null) as string;
			var sign = PLlength.Convert(plate.Thickness, typeof(string), "signOnly", null);
			string imenovatel = PlateDimensions;

			string info = string.Format(imenovatel, thickness, bh, bw, PrideZa.ReportTools.ProtocolHelpers.HtmlEncode(plate.Material.Name));

			return info;
		}
	}
}
