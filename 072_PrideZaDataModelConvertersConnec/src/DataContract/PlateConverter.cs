/*
 * Converts a stored plate into the connection model. The material comes through the material
 * provider with the attached part's grade, the thickness comes from the plate data, and the plate
 * editor operations become shape operations. Each editor operation is matched by its runtime type;
 * unrecognised types, and non-polyline holes without points, are dropped.
 */
using System;
using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.GeometricItems;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.PlateEditor;
using PrideZa.DataModel.Materials.Steel;

namespace PrideZa.DataModel.Converters.Connection.DataContract;

internal static class PlateConverter
{
	public static Plate ConvertFromLibData(LibItemData libData, IModelMaterialProvider materialProvider, MaterialSteel? attachedPartGrade = null)
	{
		MatOpCmdProp material = libData.ReadObject<MatOpCmdProp>(150);
		PlateMprlData plateMprlData = libData.ReadObject<PlateMprlData>(151);
		return new Plate
		{
			Material = materialProvider.GetSteelMaterial(material, attachedPartGrade),
			Thickness = plateMprlData.Thickness,
			ShapeOperations = ConvertShapeOperations(libData, 152)
		};
	}

	/// <summary>
	/// A null editor block or list gives null, and so does a list in which nothing converts.
	/// Otherwise the converted operations keep their stored order.
	/// </summary>
	internal static IReadOnlyList<PlateShapeOperation>? ConvertShapeOperations(LibItemData libData, int editorId)
	{
		List<object> editorData = libData.ReadObject<PlateEditorData>(editorId)?.Operations;
		if (editorData == null || editorData.Count <= 0)
		{
			return null;
		}

		List<PlateShapeOperation> operations = new List<PlateShapeOperation>();
		foreach (object operation in editorData)
		{
			PlateShapeOperation plateEditorOperation = ConvertShapeOperation(operation);
			if (plateEditorOperation != null)
			{
				operations.Add(plateEditorOperation);
			}
		}

		if (operations.Count <= 0)
		{
			return null;
		}

		return operations;
	}

	/// <summary>
	/// Notch and chamfer operations store a single node, which is wrapped in a one-element corner
	/// list.
	/// </summary>
	internal static PlateShapeOperation? ConvertShapeOperation(object? operation)
	{
		return operation switch
		{
			OffsetOpPe offset => new OffsetOperation
			{
				Value = offset.Value,
				Edges = (offset.Edges?.AsReadOnly())
			},
			NodeModifOpPe nodeModif => ConvertNodeModifOperation(nodeModif),
			ChamferOpPe chamfer => ConvertChamferOperation(chamfer),
			HoleOpPe hole => ConvertHoleOperation(hole),
			ArcOpPe arc => new ArcOperation
			{
				Elevation = arc.Value,
				Edge = arc.Edge,
				Opposite = arc.Opposite
			},
			NotchOpPe notch => new NotchOperation
			{
				A = notch.A,
				B = notch.B,
				Rounding = notch.Rounding,
				Corners = (new List<int>
				{
					notch.Node
				}.AsReadOnly())
			},
			_ => null,
		};
	}

	/// <summary>
	/// Bevel becomes a bevel with equal legs, A = B = Value. Every other type becomes a rounding,
	/// with Opposite true only for Cope.
	/// </summary>
	private static PlateShapeOperation ConvertNodeModifOperation(NodeModifOpPe nodeModif)
	{
		if (nodeModif.Type == NodeModifOpPe.TypeOp.Bevel)
		{
			return new BevelOperation
			{
				A = nodeModif.Value,
				B = nodeModif.Value,
				Corners = (nodeModif.Nodes?.AsReadOnly())
			};
		}

		return new RoundingOperation
		{
			Opposite = (nodeModif.Type == NodeModifOpPe.TypeOp.Cope),
			Value = nodeModif.Value,
			Corners = (nodeModif.Nodes?.AsReadOnly())
		};
	}

	private static PlateShapeOperation ConvertChamferOperation(ChamferOpPe chamfer)
	{
		var corners = (new List<int>
		{
			chamfer.Node
		}).AsReadOnly();
		// Equal legs map to a plain chamfer. Unequal legs, such as A 10 and B 15, become a bevel.
		if (chamfer.A == chamfer.B)
		{
			return new ChamferOperation
			{
				Value = chamfer.A,
				Corners = corners
			};
		}

		return new BevelOperation
		{
			A = chamfer.A,
			B = chamfer.B,
			Corners = corners
		};
	}

	private static HoleOperation? ConvertHoleOperation(HoleOpPe hole)
	{
		// Polyline holes are kept even without points: the center falls back to (0, 0), and the
		// path is built only when custom geometry exists.
		if (hole.TypeShape == HoleOpPe.Type.PolyLine)
		{
			return new HoleOperation
			{
				Shape = HoleShape.PolyLine,
				CenterX = ((hole.Points == null || hole.Points.Count <= 0) ? 0.0 : hole.Points[0].X),
				CenterY = ((hole.Points == null || hole.Points.Count <= 0) ? 0.0 : hole.Points[0].Y),
				PolygonPath = ((hole.CustomGeometry == null) ? null : PolylineHelper.RegionToString(hole.CustomGeometry))
			};
		}

		// Every other shape needs a first point for its center. Without one, the hole is dropped
		// by ConvertShapeOperations.
		if (hole.Points == null || hole.Points.Count == 0)
		{
			return null;
		}

		// Later points are optional and default to 0. A coach screw's radius is half the second
		// point's X, so X 20 gives 10. An oval takes width and height from the second point and
		// rotation from the third point's X. A slot takes width and rotation from the second
		// point's X and Y.
		return hole.TypeShape switch
		{
			HoleOpPe.Type.CoachScrew => new HoleOperation
			{
				Shape = HoleShape.CoachScrew,
				CenterX = hole.Points[0].X,
				CenterY = hole.Points[0].Y,
				Radius = ((hole.Points.Count <= 1) ? 0.0 : (hole.Points[1].X / 2.0))
			},
			HoleOpPe.Type.Oval => new HoleOperation
			{
				Shape = HoleShape.Oval,
				CenterX = hole.Points[0].X,
				CenterY = hole.Points[0].Y,
				Width = ((hole.Points.Count <= 1) ? 0.0 : hole.Points[1].X),
				Height = ((hole.Points.Count <= 1) ? 0.0 : hole.Points[1].Y),
				Rotation = ((hole.Points.Count > 2) ? hole.Points[2].X : 0.0)
			},
			HoleOpPe.Type.Slot => new HoleOperation
			{
				Shape = HoleShape.Slot,
				CenterX = hole.Points[0].X,
				CenterY = hole.Points[0].Y,
				Width = ((hole.Points.Count <= 1) ? 0.0 : hole.Points[1].X),
				Rotation = ((hole.Points.Count <= 1) ? 0.0 : hole.Points[1].Y)
			},
			_ => null,
		};
	}
}
