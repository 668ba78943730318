/*
 * Writes an anchor grid's layout and anchor description into a keyed LibItemData parameter store.
 * ConvertToLibData checks its arguments and writes two flags. It then writes the geometry and
 * after it the anchor, each dispatched on its runtime subtype, with every case writing only its
 * own keys. Small helpers map model enums to engine enums and grid positions to NumberGroups. Any
 * unrecognised subtype or enum value throws SwitchExpressionException instead of being skipped.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections;
using SyneLin.WsLib;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Parameters;
using PrideZa.DataModel.Connection.Anchors;
using PrideZa.DataModel.Connection.FastenerGeometries;
using PrideZa.DataModel.Connection.Grids;
using PrideZa.DataModel.Connection.Operations;
using CI.Common;
using CI.Connections.Data;
using SyneLin.Connections.Data;
using PrideZa.ConnectionChecks.ConnectionPlugIn.LibCommand.SubItems;
using AnchorType = SyneLin.OpenModel.Parameters.AnchorType;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

internal static class AnchorGridConverter
{
	/// <summary>
	/// Only the grid, libData and fastenerProvider are null-checked; materialProvider is
	/// dereferenced only for headed-stud and reinforcement anchors, and originDimensions only
	/// matters for orthogonal grids.
	/// </summary>
	public static void ConvertToLibData(AnchorGrid anchorGrid,
		LibItemData libData,
		IDataContractFastenerProvider fastenerProvider,
		IDataContractMaterialProvider materialProvider,
		OriginDimensions originDimensions)
	{
		ArgumentNullException.ThrowIfNull(anchorGrid, nameof(anchorGrid));
		ArgumentNullException.ThrowIfNull(libData, nameof(libData));
		ArgumentNullException.ThrowIfNull(fastenerProvider, nameof(fastenerProvider));

		libData.WriteBool(422, anchorGrid.Geometry.ShearPlaneInThread);
		// Key 424 is written as true for every grid, independent of the input.
		libData.WriteBool(424, true);
		
		ConvertGeometryToLibData(anchorGrid.Geometry, libData, originDimensions);
		ConvertAnchorToLibData(anchorGrid.Anchor, libData, fastenerProvider, materialProvider);
	}

	private static void ConvertGeometryToLibData(FastenerGeometry geometry, LibItemData libData, OriginDimensions originDimensions)
	{
		switch (geometry)
		{
			// Radial grids always use polar coordinates measured from the bottom-left position and
			// ignore originDimensions.
			case RadialGeometry radial:
				libData.WriteEnum(403, CoordinateSystemMethod.Polar);
				libData.WriteEnum(418, PositionRelatedTo.BottomLeft);
				libData.WriteObject(415, ConvertToNumberGroups(radial.Radii));
				
				libData.WriteEnum(414, ConvertPolarInputType(radial.PolarInput));
				// Only one of keys 416 (counts) and 417 (angles) is written, chosen by the input
				// mode; the other keeps whatever libData already held.
				if (radial.PolarInput == PolarBoltInputType.ByCount)
				{
					// A null Counts collection is written as an empty integer list rather than
					// skipped.
					libData.WriteObject(416, new CI.Common.Integers(radial.Counts?.Values ?? System.Collections.Immutable.ImmutableList<int>.Empty));
				}
				else
				{
					// A null Angles collection is written as an empty NumberGroups.
					libData.WriteObject(417, radial.Angles != null ? ConvertToNumberGroups(radial.Angles) : new NumberGroups());
				}
				break;
				
			case OrthogonalGeometry orthogonal:
				libData.WriteEnum(403, CoordinateSystemMethod.Normal);
				
				// The layout value comes from RowsGridLayout alone and is used for the whole grid.
				libData.WriteEnum(406, OrthogonalGeometryConverter.ConvertRowsSymmetry(orthogonal));
				libData.WriteEnum(411, OrthogonalGeometryConverter.ConvertColsSymmetry(orthogonal));
				libData.WriteEnum(408, OrthogonalGeometryConverter.ConvertGridLayout(orthogonal.RowsGridLayout));
				
				// Rows and columns share the same reference position, derived from the single
				// originDimensions value.
				libData.WriteEnum(407, ConvertRelatedTo(originDimensions));
				libData.WriteEnum(412, ConvertRelatedTo(originDimensions));

				// The four layer collections are passed on without null checks, so
				// ConvertToNumberGroups needs each of them to be non-null.
				libData.WriteObject(404, ConvertToNumberGroups(orthogonal.TopLayers));
				libData.WriteObject(409, ConvertToNumberGroups(orthogonal.LeftLayers));
				libData.WriteObject(425, ConvertToNumberGroups(orthogonal.BottomLayers));
				libData.WriteObject(426, ConvertToNumberGroups(orthogonal.RightLayers));
				break;
				
			default:
				throw new SwitchExpressionException(nameof(geometry));
		}
	}

	private static void ConvertAnchorToLibData(PrideZa.DataModel.Connection.Anchors.Anchor anchor, LibItemData libData, IDataContractFastenerProvider fastenerProvider, IDataContractMaterialProvider materialProvider)
	{
		// Rods and general anchors are written as bolted installations; the other cases are
		// cast-in, with a sub-type under key 439.
		switch (anchor)
		{
			case ThreadedRod threadedRod:
				libData.WriteEnum(438, InstallationProcessType.Bolt);
				libData.WriteEnum(420, AnchorType.Rod);
				libData.WriteDouble(419, threadedRod.AnchorLength);
				libData.WriteObject(401, fastenerProvider.GetAnchorAssembly(threadedRod.AnchorAssembly));
				break;
				
			case GeneralAnchor generalAnchor:
				libData.WriteEnum(438, InstallationProcessType.Bolt);
				libData.WriteEnum(420, AnchorType.Other);
				libData.WriteDouble(419, generalAnchor.AnchorLength);
				// A general anchor's assembly goes to key 450, while the other assembly-based
				// anchors use key 401.
				libData.WriteObject(450, fastenerProvider.GetAnchorAssembly(generalAnchor.AnchorAssembly));
				break;
				
			case WasherPlateCircular washerPlateCircular:
				libData.WriteEnum(438, InstallationProcessType.Cast);
				libData.WriteEnum(439, CastInPlaceAnchorType.Anchor);
				// Washer-plate anchors put their plate shape under key 440, not under key 420 used
				// by bolted anchors.
				libData.WriteEnum(440, AnchorType.CircularPlate);
				libData.WriteDouble(421, washerPlateCircular.PlateSize);
				libData.WriteDouble(419, washerPlateCircular.AnchorLength);
				libData.WriteObject(401, fastenerProvider.GetAnchorAssembly(washerPlateCircular.AnchorAssembly));
				break;
				
			case WasherPlateRectangular washerPlateRectangular:
				libData.WriteEnum(438, InstallationProcessType.Cast);
				libData.WriteEnum(439, CastInPlaceAnchorType.Anchor);
				libData.WriteEnum(440, AnchorType.RectangularPlate);
				libData.WriteDouble(421, washerPlateRectangular.PlateSize);
				libData.WriteDouble(419, washerPlateRectangular.AnchorLength);
				libData.WriteObject(401, fastenerProvider.GetAnchorAssembly(washerPlateRectangular.AnchorAssembly));
				break;
				
			case HookedAnchor hookedAnchor:
				libData.WriteEnum(438, InstallationProcessType.Cast);
				libData.WriteEnum(439, CastInPlaceAnchorType.HookedAnchor);
				libData.WriteDouble(419, hookedAnchor.AnchorLength);
				libData.WriteDouble(437, hookedAnchor.HookLength);
				libData.WriteObject(401, fastenerProvider.GetAnchorAssembly(hookedAnchor.AnchorAssembly));
				break;
				
			case HeadedStud headedStud:
				libData.WriteEnum(438, InstallationProcessType.Cast);
				libData.WriteEnum(439, CastInPlaceAnchorType.HeadedStud);
				libData.WriteDouble(441, headedStud.HeadDiameter);
				libData.WriteDouble(442, headedStud.Diameter);
				libData.WriteDouble(419, headedStud.AnchorLength);
				// Headed studs and reinforcement take a material from materialProvider instead of
				// a fastener assembly.
				libData.WriteObject(443, materialProvider.GetHeadedStudGradeMaterial(headedStud.Material));
				break;
				
			case Reinforcement reinforcement:
				libData.WriteEnum(438, InstallationProcessType.Cast);
				libData.WriteEnum(439, CastInPlaceAnchorType.Reinforcement);
				libData.WriteDouble(444, reinforcement.Diameter);
				libData.WriteObject(445, materialProvider.GetReinforcementMaterial(reinforcement.Material));
				libData.WriteEnum(446, ConvertReinforcementShape(reinforcement.Shape));
				libData.WriteDouble(447, reinforcement.EmbedmentDepth);
				libData.WriteDouble(448, reinforcement.HookLength);
				
				WriteMandrelDiameter(libData, reinforcement);
				break;
				
			default:
				throw new SwitchExpressionException(nameof(anchor));
		}
	}

	/// <summary>
	/// Read-modify-write keeps the other properties of the object already stored at key 449 and
	/// changes only Value. The read result is dereferenced directly, so key 449 must already hold
	/// an object.
	/// </summary>
	private static void WriteMandrelDiameter(LibItemData libData, Reinforcement reinforcement)
	{
		var diameterOfMandrel = libData.ReadObject<DiameterOfMandrelCmdProp>(449);
		diameterOfMandrel.Value = reinforcement.MandrelDiameter;
		libData.WriteObject(449, diameterOfMandrel);
	}

	private static ReinforcementShapeType ConvertReinforcementShape(ReinforcementAnchorShape shape)
	{
		return shape switch
		{
			ReinforcementAnchorShape.L => ReinforcementShapeType.L,
			ReinforcementAnchorShape.U => ReinforcementShapeType.U,
			_ => throw new SwitchExpressionException(nameof(shape))
		};
	}

	/// <summary>
	/// Both centre origins map to Rectangle, the three left-top bounding-box and outmost-shape
	/// origins to BottomLeft, and the anchoring zone to AnchorZone. For example,
	/// LeftTopBoundingBoxWithShape gives BottomLeft.
	/// </summary>
	private static PositionRelatedTo ConvertRelatedTo(OriginDimensions originDimensions)
	{
		return originDimensions switch
		{
			OriginDimensions.CentreBoundingBox => PositionRelatedTo.Rectangle,
			OriginDimensions.CentreBoundingBoxWithShape => PositionRelatedTo.Rectangle,
			OriginDimensions.LeftTopBoundingBox => PositionRelatedTo.BottomLeft,
			OriginDimensions.LeftTopBoundingBoxWithShape => PositionRelatedTo.BottomLeft,
			OriginDimensions.LeftTopOutmostAnchorShape => PositionRelatedTo.BottomLeft,
			OriginDimensions.LeftTopAnchoringZone => PositionRelatedTo.AnchorZone,
			_ => throw new SwitchExpressionException(nameof(originDimensions))
		};
	}

	/// <summary>
	/// Each position group becomes one inner list, with order kept. For example, a group holding
	/// (50, repeat 2) and (100, repeat 1) becomes [ValueCount(50, 2), ValueCount(100, 1)].
	/// </summary>
	private static NumberGroups ConvertToNumberGroups(GridPositions positions)
	{
		var numberGroups = new NumberGroups();
		numberGroups.AddRange(positions.Values.Select(group => group.Select(rv => ValueCount.Create(rv.Value, rv.RepeatCount)).ToList()));
		return numberGroups;
	}

	/// <summary>
	/// Only ByCount and ByWidth are mapped; any other value throws.
	/// </summary>
	private static SyneLin.OpenModel.Parameters.PolarInputType ConvertPolarInputType(PolarBoltInputType polarBoltInputType)
	{
		return polarBoltInputType switch
		{
			PolarBoltInputType.ByCount => SyneLin.OpenModel.Parameters.PolarInputType.ByCount,
			PolarBoltInputType.ByWidth => SyneLin.OpenModel.Parameters.PolarInputType.ByWidth,
			_ => throw new SwitchExpressionException(nameof(polarBoltInputType))
		};
	}
}
