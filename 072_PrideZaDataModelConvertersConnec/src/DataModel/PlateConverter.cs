/*
 * Translates a plate's thickness, material and shape edits into plate editor data.
 * ConvertToLibData writes a whole plate and adds editor data only when edits exist.
 * WriteShapeOperations writes just the edit list, under a key and part type the caller chooses,
 * even when that list is empty. Both send every edit through ConvertShapeOperation, which maps
 * each edit kind to its editor object and throws on kinds it does not handle.
 */
using System;
using System.Collections.Generic;
using SyneLin.Connections;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.GeometricItems;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;
using ConModeler.ConnectionPlugIn;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.PlateEditor;
using System.Linq;
using Point = System.Windows.Point;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

internal static class PlateConverter
{
	public static void ConvertToLibData(Plate plateData, LibItemData libData, IDataContractMaterialProvider materialProvider)
	{
		// Thickness is written wrapped in a PlateMprlData, and the material is resolved through
		// the provider before it is written.
		var thickness = new PlateMprlData { Thickness = plateData.Thickness, };
		libData.WriteObject(151, thickness);
		libData.WriteObject(150, materialProvider.GetSteelMaterial(plateData.Material));

		// Shape operations from plate data.
		IReadOnlyList<PlateShapeOperation> shapeOperations = plateData.ShapeOperations;
		// With no edits, key 152 is not written at all, so whatever libData already holds under
		// that key stays.
		if (shapeOperations != null && shapeOperations.Count > 0)
		{
			var plateEditorData = new SyneLin.Connections.Data.PlateEditor.PlateEditorData
			{
				CountEdge = 0,
				IsWeldEdge = false,
				Operations = new List<object>(),
				PartType = SyneLin.Connections.Data.PlateEditor.PartType.Plate
			};
			foreach (PlateShapeOperation operation in shapeOperations)
			{
				plateEditorData.Operations.Add(ConvertShapeOperation(operation));
			}

			libData.WriteObject(152, plateEditorData);
		}
	}

	/// <summary>
	/// Writes editor operations to libData with the specified editor ID.
	/// </summary>
	internal static void WriteShapeOperations(LibItemData libData, int editorId, IReadOnlyList<PlateShapeOperation> shapeOperations, SyneLin.Connections.Data.PlateEditor.PartType partType)
	{
		var plateEditorData = new SyneLin.Connections.Data.PlateEditor.PlateEditorData
		{
			CountEdge = 0,
			IsWeldEdge = false,
			Operations = new List<object>(),
			PartType = partType
		};
		// Null or empty input still writes an editor object, with an empty operation list.
		if (shapeOperations != null && shapeOperations.Count > 0)
		{
			foreach (PlateShapeOperation operation in shapeOperations)
			{
				plateEditorData.Operations.Add(ConvertShapeOperation(operation));
			}
		}

		libData.WriteObject(editorId, plateEditorData);
	}

	/// <summary>
	/// Several editor types take only one corner: they use Corners[0] and fall back to corner 0
	/// when the list is null or empty.
	/// </summary>
	internal static object ConvertShapeOperation(PlateShapeOperation operation)
	{
		switch (operation)
		{
			case OffsetOperation offset:
				{
					var op = new OffsetOpPe { Value = offset.Value };
					// The edge list is copied into a new list; a null list stays null.
					op.Edges = offset.Edges != null ? new List<int>(offset.Edges) : null;
					return op;
				}

			case RoundingOperation rounding:
				return new NodeModifOpPe
				{
					Type = rounding.Opposite
						? NodeModifOpPe.TypeOp.RoundingOpposite
						: NodeModifOpPe.TypeOp.Rounding,
					Value = rounding.Value,
					Nodes = rounding.Corners != null ? new List<int>(rounding.Corners) : null,
				};

			// The chamfer is symmetric, so both legs get the same Value.
			case ChamferOperation chamfer:
				return new ChamferOpPe
				{
					A = chamfer.Value,
					B = chamfer.Value,
					Node = chamfer.Corners != null && chamfer.Corners.Count > 0
						? chamfer.Corners[0]
						: 0
				};

			case BevelOperation bevel:
				{
					// Same values → notching, different → bevering
					if (bevel.A == bevel.B)
					{
						// Example: A = B = 10 gives a Notching edit of 10 on every listed corner,
						// while A = 10 and B = 20 give a ChamferOpPe with legs 10 and 20 on the
						// first corner only. The test is exact equality.
						return new NodeModifOpPe
						{
							Type = NodeModifOpPe.TypeOp.Notching,
							Value = bevel.A,
							Nodes = bevel.Corners != null ? new List<int>(bevel.Corners) : null
						};
					}

					return new ChamferOpPe
					{
						A = bevel.A,
						B = bevel.B,
						Node = bevel.Corners != null && bevel.Corners.Count > 0
							? bevel.Corners[0]
							: 0
					};
				}

			case HoleOperation hole:
				// An unsupported shape throws while the initializer runs. CustomGeometry is parsed
				// from PolygonPath only for polygon holes that have a path; otherwise it is null.
				var holeOp = new HoleOpPe
				{
					TypeShape = hole.Shape switch
					{
						HoleShape.Round => HoleOpPe.Type.Round,
						HoleShape.Rectangle => HoleOpPe.Type.Rectangle,
						HoleShape.Slot => HoleOpPe.Type.Slot,
						HoleShape.Polygon => HoleOpPe.Type.Polygon,
						_ => throw new ArgumentOutOfRangeException(nameof(hole.Shape))
					},
					Points = ConvertHolePoints(hole),
					CustomGeometry = hole.Shape == HoleShape.Polygon && hole.PolygonPath != null
						? PolylineHelper.RegionFromString(hole.PolygonPath)
						: null
				};
				return holeOp;

			case ArcOperation arc:
				// The arc's Elevation is sent as the editor Value.
				return new ArcOpPe
				{
					Value = arc.Elevation,
					Edge = arc.Edge,
					Opposite = arc.Opposite
				};

			case NotchOperation notch:
				return new NotchOpPe
				{
					A = notch.A,
					B = notch.B,
					Rounding = notch.Rounding,
					Node = notch.Corners != null && notch.Corners.Count > 0
						? notch.Corners[0]
						: 0
				};

			default:
				throw new ArgumentOutOfRangeException(nameof(operation));
		}
	}

	/// <summary>
	/// The first point is always the center, and later points are packed per shape. For example, a
	/// round hole of radius 6 at (100, 50) gives (100, 50) and (12, 0), where the second point
	/// holds the diameter. Polygons send only the center.
	/// </summary>
	private static List<Point> ConvertHolePoints(HoleOperation hole)
	{
		return hole.Shape switch
		{
			HoleShape.Round =>
				[
					new Point(hole.CenterX, hole.CenterY),
					new Point(hole.Radius * 2, 0)
				],
			HoleShape.Rectangle =>
				[
					new Point(hole.CenterX, hole.CenterY),
					new Point(hole.Width, hole.Height),
					new Point(hole.Rotation, 0)
				],
			HoleShape.Slot =>
				[
					new Point(hole.CenterX, hole.CenterY),
					new Point(hole.Width, hole.Rotation) // Length of the slot/ Rotation
				],
			HoleShape.Polygon =>
				[
					new Point(hole.CenterX, hole.CenterY)
				],
			_ => throw new ArgumentOutOfRangeException(nameof(hole.Shape))
		};
	}
}
