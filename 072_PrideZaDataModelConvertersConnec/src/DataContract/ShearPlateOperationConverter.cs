/*
 * Turns one legacy bolted shear-plate command into a ShearPlateOperation. It first resolves the
 * attached member and passes it through ApplyRemainingPart with the stored remaining-part code. It
 * then reads plate, position, bolt-grid and weld values from numbered slots of the command's
 * LibItemData. A single positioning code drives both the origin of dimensions and the part index
 * used for the bolt-grid and bolt-editor reads. Legacy enums go through switches that throw on any
 * value they do not list.
 */
namespace PrideZa.DataModel.Converters.Connection.DataContract;

using System;
using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.OpenModel.Parameters;
using SyneLin.WsLib;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.CrossSections;

internal class ShearPlateOperationConverter : IOperationConverter
{
	private OpCommandData mOpCommand;

	private IDictionary<int, MemberBase> mMemberMap;

	private IDictionary<int, Operation> mOperationMap;

	private IModelMaterialProvider mMaterialProvider;

	private IModelFastenerProvider mFastenerProvider;

	/// <summary>
	/// Cross sections keyed by Guid, used only to choose the plate's steel grade from the attached
	/// member target.
	/// </summary>
	private IReadOnlyDictionary<Guid, CrossSection> mMemberCrossSections;

	public ShearPlateOperationConverter(OpCommandData opCommand, IDictionary<int, MemberBase> memberMap, IDictionary<int, Operation> operationMap, IModelMaterialProvider materialProvider, IModelFastenerProvider fastenerProvider, IReadOnlyDictionary<Guid, CrossSection> memberCrossSections)
	{
		mOpCommand = opCommand;
		mMemberMap = memberMap;
		mOperationMap = operationMap;
		mMaterialProvider = materialProvider;
		mFastenerProvider = fastenerProvider;
		mMemberCrossSections = memberCrossSections;
	}

	public Operation Convert()
	{
		LibItemData data = mOpCommand.Data;
		// Read once and reused for both partIndex and OriginDimensions, so the two always agree.
		PositionRelatedTo positionRelatedTo = data.ReadEnum<PositionRelatedTo>(17, TypeValue.Int);
		// For example, BoltRow gives partIndex 1000 and OriginDimensions.Bolt, while any other
		// value gives 0 and Support. The same index goes to both the bolt-grid read and the editor
		// data applied on top of it.
		int partIndex = ((positionRelatedTo == PositionRelatedTo.BoltRow) ? 1000 : 0);
		MemberTargetBase memberTargetBase = OperationTargetHelper.ResolveMember(data.ReadObject<SelectOpCmdProp>(1).ActualId, mMemberMap, mOperationMap);
		ConnectedBy remainingPart = ConvertRemainingPart(data.ReadEnum<AddedMemberPartCode>(16, TypeValue.Int));
		// Reassigned before the initializer so that Member and the PlateData steel grade both see
		// the target after ApplyRemainingPart, not the raw resolved member. An unmapped
		// remaining-part code throws here, before anything is built.
		memberTargetBase = OperationTargetHelper.ApplyRemainingPart(memberTargetBase, remainingPart);
		// The related member resolves straight from its ActualId, with no remaining-part step.
		MemberTargetBase onMember = OperationTargetHelper.ResolveMember(data.ReadObject<SelectOpCmdProp>(3).ActualId, mMemberMap, mOperationMap);
		// The bolt grid is built from the data with partIndex and is then passed into
		// ApplyBoltEditorData together with the same data and index. The plate weld and member
		// weld come from two separate weld objects, unlike the plate-cut and rib converters, which
		// read one weld from the whole data block.
		ShearPlateOperation shearPlateOperation = new ShearPlateOperation
		{
			Name = mOpCommand.Name,
			IsActive = mOpCommand.IsActive,
			Member = memberTargetBase,
			RelatedMember = onMember,
			MemberPlateIndex = data.ReadObject<SelectOpCmdProp>(15).ActualId,
			PlateData = PlateConverter.ConvertFromLibData(data, mMaterialProvider, AttachedPartSteelGrade.Of(memberTargetBase, mMemberCrossSections)),
			ConnectionType = ConvertConnectionType(data.ReadEnum<SyneLin.Connections.Data.ConnectionType>(5, TypeValue.Int)),
			Position = ConvertPosition(data.ReadEnum<PositionCode>(10, TypeValue.Int)),
			Gap = data.ReadDouble(6),
			Overlap = data.ReadDouble(7),
			OffsetTop = data.ReadDouble(8),
			OffsetBottom = data.ReadDouble(9),
			Notch = data.ReadBool(11),
			NotchOffset = data.ReadDouble(12),
			OriginDimensions = ConvertOriginDimensions(positionRelatedTo),
			Height = data.ReadDouble(18),
			BoltGrid = FastenerEditorConverter.ApplyBoltEditorData(BoltGridConverter.ConvertFromLibData(data, mFastenerProvider, partIndex), data, partIndex),
			PlateWeld = WeldDataConverter.ConvertFromObject(data.ReadObject<WeldDataCmdProp>(105), mMaterialProvider),
			MemberWeld = WeldDataConverter.ConvertFromObject(data.ReadObject<WeldDataCmdProp>(106), mMaterialProvider)
		};
		return shearPlateOperation;
	}

	private static PrideZa.DataModel.Connection.Operations.ConnectionType ConvertConnectionType(SyneLin.Connections.Data.ConnectionType connectionType)
	{
		return connectionType switch
		{
			SyneLin.Connections.Data.ConnectionType.Single => PrideZa.DataModel.Connection.Operations.ConnectionType.Single, 
			SyneLin.Connections.Data.ConnectionType.Group => PrideZa.DataModel.Connection.Operations.ConnectionType.Group, 
			_ => throw new global::System.Runtime.CompilerServices.SwitchExpressionException(connectionType), 
		};
	}

	private static PrideZa.DataModel.Connection.Geometry.Location ConvertPosition(PositionCode positionCode)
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

	/// <summary>
	/// Any value other than BoltRow falls through to Support, so unlike the switches around it,
	/// this method never throws.
	/// </summary>
	private static PrideZa.DataModel.Connection.Operations.OriginDimensions ConvertOriginDimensions(PositionRelatedTo positionRelatedTo)
	{
		return positionRelatedTo == PositionRelatedTo.BoltRow ? PrideZa.DataModel.Connection.Operations.OriginDimensions.Bolt : PrideZa.DataModel.Connection.Operations.OriginDimensions.Support;
	}

	/// <summary>
	/// PartTested maps to BoltsRows and AttachedPlate maps to ShearPlate. Any other code throws
	/// SwitchExpressionException.
	/// </summary>
	private static ConnectedBy ConvertRemainingPart(AddedMemberPartCode partCode)
	{
		return partCode switch
		{
			AddedMemberPartCode.PartTested => ConnectedBy.BoltsRows, 
			AddedMemberPartCode.AttachedPlate => ConnectedBy.ShearPlate, 
			_ => throw new global::System.Runtime.CompilerServices.SwitchExpressionException(partCode), 
		};
	}
}
