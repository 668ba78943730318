/*
 * Turns one legacy stiffening-rib command into a RibOperation, reading each property from a
 * numbered slot of the command's LibItemData. The related-to target is resolved once and used
 * twice: as the operation's RelatedTo, and as the source of the rib plate's steel grade through
 * the member cross sections. Members and operations resolve through maps supplied by the caller,
 * and no work-plane map is involved. Shape, surface and location codes go through small switches
 * that throw on any value they do not list.
 */
namespace PrideZa.DataModel.Converters.Connection.DataContract;

using System;
using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.WsLib;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.CrossSections;

internal class RibOperationConverter : IOperationConverter
{
	private OpCommandData mOpCommand;

	private IDictionary<int, MemberBase> mMemberMap;

	private IDictionary<int, Operation> mOperationMap;

	private IModelMaterialProvider mMaterialProvider;

	/// <summary>
	/// Cross sections keyed by Guid, used here only to choose the rib plate's steel grade from the
	/// related target.
	/// </summary>
	private IReadOnlyDictionary<Guid, CrossSection> mMemberCrossSections;

	public RibOperationConverter(OpCommandData opCommand, IDictionary<int, MemberBase> memberMap, IDictionary<int, Operation> operationMap, IModelMaterialProvider materialProvider, IReadOnlyDictionary<Guid, CrossSection> memberCrossSections)
	{
		mOpCommand = opCommand;
		mMemberMap = memberMap;
		mOperationMap = operationMap;
		mMaterialProvider = materialProvider;
		mMemberCrossSections = memberCrossSections;
	}

	public Operation Convert()
	{
		LibItemData data = mOpCommand.Data;
		// Resolved before the initializer because RelatedTo and the PlateData steel grade must use
		// the same target object.
		TargetBase relatedTo = OperationTargetHelper.FromSimple(data.ReadObject<SelectOpCmdWithFilterSwitchProp>(23), mMemberMap, mOperationMap);
		// OnMember resolves only the ActualId of its selection, whereas RelatedTo goes through
		// FromSimple with the whole selection object. SidePlateIndex keeps its raw ActualId
		// without any map lookup. The repetition values (count, spacing, first and last flags) and
		// the radial values (position, angle, division) are copied exactly as read. Welds are read
		// from the whole data block.
		RibOperation ribOperation = new RibOperation
		{
			Name = mOpCommand.Name,
			IsActive = mOpCommand.IsActive,
			OnMember = OperationTargetHelper.ResolveMember(data.ReadObject<SelectOpCmdProp>(2).ActualId, mMemberMap, mOperationMap),
			RelatedTo = relatedTo,
			PlateData = PlateConverter.ConvertFromLibData(data, mMaterialProvider, AttachedPartSteelGrade.Of(relatedTo, mMemberCrossSections)),
			Width = data.ReadDouble(7),
			Depth = data.ReadDouble(8),
			Shape = ConvertShape(data.ReadEnum<PlateShapeCode>(12, TypeValue.Int)),
			SidePlateIndex = data.ReadObject<SelectOpCmdProp>(3).ActualId,
			Surface = ConvertPlateSide(data.ReadEnum<PlateSideCode>(11, TypeValue.Int)),
			Location = ConvertLocation(data.ReadEnum<PositionCode>(10, TypeValue.Int)),
			XPosition = data.ReadDouble(9),
			RepeatCount = data.ReadInt(15),
			DeltaX = data.ReadDouble(16),
			AddFirstRib = data.ReadBool(17),
			RadialPosition = data.ReadDouble(18),
			Angle = data.ReadDouble(19),
			Division = data.ReadInt(20),
			AddLastRib = data.ReadBool(21),
			AllWelds = WeldDataConverter.ConvertFromLibData(data, mMaterialProvider)
		};
		return ribOperation;
	}

	/// <summary>
	/// Renames shape codes; for example, SortOfPoint becomes Polygonal and RadiusLike becomes
	/// Radiant. Any other code throws SwitchExpressionException.
	/// </summary>
	private static WidenerShape ConvertShape(PlateShapeCode shapeCode)
	{
		return shapeCode switch
		{
			PlateShapeCode.Rectangular => WidenerShape.Rectangular, 
			PlateShapeCode.Elliptical => WidenerShape.Elliptical, 
			PlateShapeCode.SortOfPoint => WidenerShape.Polygonal, 
			PlateShapeCode.RadiusLike => WidenerShape.Radiant, 
			_ => throw new global::System.Runtime.CompilerServices.SwitchExpressionException(shapeCode), 
		};
	}

	/// <summary>
	/// Accepts only Start, Top, Bottom and End. PlateSideCode.Middle, which the plate-cut mapping
	/// allows, throws here.
	/// </summary>
	private static PrideZa.DataModel.Connection.Geometry.PlateSide ConvertPlateSide(PlateSideCode plateSideCode)
	{
		return plateSideCode switch
		{
			PlateSideCode.Start => PrideZa.DataModel.Connection.Geometry.PlateSide.Start, 
			PlateSideCode.Top => PrideZa.DataModel.Connection.Geometry.PlateSide.Top, 
			PlateSideCode.Bottom => PrideZa.DataModel.Connection.Geometry.PlateSide.Bottom, 
			PlateSideCode.End => PrideZa.DataModel.Connection.Geometry.PlateSide.End, 
			_ => throw new global::System.Runtime.CompilerServices.SwitchExpressionException(plateSideCode), 
		};
	}

	/// <summary>
	/// Uses the same four-way mapping as the shear-plate converter's position mapping, and throws
	/// on any other value.
	/// </summary>
	private static PrideZa.DataModel.Connection.Geometry.Location ConvertLocation(PositionCode positionCode)
	{
		return positionCode switch
		{
			PositionCode.Left => PrideZa.DataModel.Connection.Geometry.Location.Left, 
			PositionCode.Center => PrideZa.DataModel.Connection.Geometry.Location.Center, 
			PositionCode.Right => PrideZa.DataModel.Connection.Geometry.Location.Right, 
			PositionCode.Radial => PrideZa.DataModel.Connection.Geometry.Location.Radial, 
			_ => throw new global::System.Runtime.CompilerServices.SwitchExpressionException(positionCode), 
		};
	}
}
