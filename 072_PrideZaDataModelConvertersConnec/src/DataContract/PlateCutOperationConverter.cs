/*
 * Turns one legacy plate-cut command into a PlateCutOperation by reading properties from numbered
 * slots of the command's LibItemData. Both the modified object and the cutting object are resolved
 * against the member, work-plane and operation maps supplied by the caller, so they can point only
 * at objects already placed in those maps. The cut-method and plate-side codes are mapped one to
 * one. Any code without a mapping throws.
 */
namespace PrideZa.DataModel.Converters.Connection.DataContract;

using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.WsLib;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;

internal class PlateCutOperationConverter : IOperationConverter
{
	private OpCommandData mOpCommand;

	private IDictionary<int, MemberBase> mMemberMap;

	/// <summary>
	/// Work-plane map, which is passed to FromComposite for both targets; the rib and shear-plate
	/// converters take no such map.
	/// </summary>
	private IDictionary<int, WorkPlaneOperation> mWorkPlaneMap;

	private IDictionary<int, Operation> mOperationMap;

	private IModelMaterialProvider mMaterialProvider;

	public PlateCutOperationConverter(OpCommandData opCommand, IDictionary<int, MemberBase> memberMap, IDictionary<int, WorkPlaneOperation> workPlaneMap, IDictionary<int, Operation> operationMap, IModelMaterialProvider materialProvider)
	{
		mOpCommand = opCommand;
		mMemberMap = memberMap;
		mWorkPlaneMap = workPlaneMap;
		mOperationMap = operationMap;
		mMaterialProvider = materialProvider;
	}

	public Operation Convert()
	{
		LibItemData data = mOpCommand.Data;
		// The code conversions run inside the initializer, so an unmapped cut method or plate side
		// throws out of Convert before any operation is returned. The weld is the one value read
		// from the whole data block rather than from a single numbered slot.
		PlateCutOperation plateCutOperation = new PlateCutOperation
		{
			Name = mOpCommand.Name,
			IsActive = mOpCommand.IsActive,
			ModifiedObject = OperationTargetHelper.FromComposite(data.ReadObject<SelectOpCmdWithFilterSwitchProp>(1), mMemberMap, mWorkPlaneMap, mOperationMap),
			CutBy = OperationTargetHelper.FromComposite(data.ReadObject<SelectOpCmdWithFilterSwitchProp>(2), mMemberMap, mWorkPlaneMap, mOperationMap),
			CuttingMethod = ConvertCuttingMethod(data.ReadEnum<CutMethod>(3, TypeValue.Int)),
			RemainingPart = ConvertRemainingPart(data.ReadEnum<PlateSideCode>(4, TypeValue.Int)),
			Offset = data.ReadDouble(5),
			Weld = WeldDataConverter.ConvertFromLibData(data, mMaterialProvider)
		};
		return plateCutOperation;
	}

	/// <summary>
	/// Maps the four legacy cut methods by name; for example, CutMethod.MemberWeb becomes
	/// CuttingMethod.Web. Any other value throws SwitchExpressionException.
	/// </summary>
	private static CuttingMethod ConvertCuttingMethod(CutMethod cutMethod)
	{
		return cutMethod switch
		{
			CutMethod.MemberCenter => CuttingMethod.Center, 
			CutMethod.MemberWeb => CuttingMethod.Web, 
			CutMethod.Vertically => CuttingMethod.Vertical, 
			CutMethod.Perpendicular => CuttingMethod.Perpendicular, 
			_ => throw new global::System.Runtime.CompilerServices.SwitchExpressionException(cutMethod), 
		};
	}

	/// <summary>
	/// Accepts all five plate sides, including Middle, which the rib converter's plate-side mapping
	/// does not accept.
	/// </summary>
	private static PrideZa.DataModel.Connection.Geometry.PlateSide ConvertRemainingPart(PlateSideCode plateSideCode)
	{
		return plateSideCode switch
		{
			PlateSideCode.Middle => PrideZa.DataModel.Connection.Geometry.PlateSide.Middle, 
			PlateSideCode.Start => PrideZa.DataModel.Connection.Geometry.PlateSide.Start, 
			PlateSideCode.Top => PrideZa.DataModel.Connection.Geometry.PlateSide.Top, 
			PlateSideCode.Bottom => PrideZa.DataModel.Connection.Geometry.PlateSide.Bottom, 
			PlateSideCode.End => PrideZa.DataModel.Connection.Geometry.PlateSide.End, 
			_ => throw new global::System.Runtime.CompilerServices.SwitchExpressionException(plateSideCode), 
		};
	}
}
