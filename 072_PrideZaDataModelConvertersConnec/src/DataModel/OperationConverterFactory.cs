/*
 * Picks the converter for a joint operation by its concrete runtime type and gives it the lookup
 * state it needs. The factory is built with three dictionaries and three providers. The
 * dictionaries map model GUIDs to the engine's integer ids for members, work planes and
 * operations, and the providers supply materials, fasteners and cross-sections. Create passes
 * these same instances to every converter it builds, so all converters from one factory resolve
 * ids against shared maps. Each converter gets only the maps and providers its constructor takes.
 * An operation with no matching arm, including a null one, ends in a SwitchExpressionException.
 */
using PrideZa.DataModel.Connection.Operations;
using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

/// <summary>
/// It holds no state beyond its constructor arguments, and Create builds a new converter on every
/// call without caching anything.
/// </summary>
internal class OperationConverterFactory
{
	/// <summary>
	/// Maps a member GUID to the engine's member id; every arm of Create passes it on.
	/// </summary>
	private readonly IDictionary<Guid, int> memberIdMap;
	/// <summary>
	/// Maps a work-plane GUID to the engine's id. Only the converters for cuts, welds, contacts,
	/// grids, clip angles, plate cuts, timber connecting plates and work planes receive it.
	/// </summary>
	private readonly IDictionary<Guid, int> workPlaneIdMap;
	/// <summary>
	/// Maps an operation GUID to the engine's id; every converter gets it except the opening
	/// converter.
	/// </summary>
	private readonly IDictionary<Guid, int> operationIdMap;
	/// <summary>
	/// The three providers are stored as given and passed on unchanged; the arms of Create fix
	/// which converter receives which provider.
	/// </summary>
	private readonly IDataContractMaterialProvider materialProvider;
	private readonly IDataContractFastenerProvider fastenerProvider;
	private readonly IDataContractCrossSectionProvider crossSectionProvider;

	public OperationConverterFactory(
		IDictionary<Guid, int> memberIdMap,
		IDictionary<Guid, int> workPlaneIdMap,
		IDictionary<Guid, int> operationIdMap,
		IDataContractMaterialProvider materialProvider,
		IDataContractFastenerProvider fastenerProvider,
		IDataContractCrossSectionProvider crossSectionProvider)
	{
		// No argument is checked for null here; the references are stored as they are.
		this.memberIdMap = memberIdMap;
		this.workPlaneIdMap = workPlaneIdMap;
		this.operationIdMap = operationIdMap;
		this.materialProvider = materialProvider;
		this.fastenerProvider = fastenerProvider;
		this.crossSectionProvider = crossSectionProvider;
	}

	/// <summary>
	/// Type patterns are tried from top to bottom, and the first matching arm builds the converter.
	/// The operation is passed first, then the maps, then the providers. A null operation matches
	/// no type pattern and reaches the discard arm, which throws SwitchExpressionException carrying
	/// the unmatched value. A new Operation subtype therefore needs its own arm here.
	/// </summary>
	public IOperationConverter Create(Operation operation) => operation switch
	{
		CutOperation cutOperationop => new CutOperationConverter(cutOperationop, memberIdMap, workPlaneIdMap, operationIdMap, materialProvider),
		StiffenerOperation stiffenerOperation => new StiffenerOperationConverter(stiffenerOperation, memberIdMap, operationIdMap, materialProvider),
		RibOperation ribOperation => new RibOperationConverter(ribOperation, memberIdMap, operationIdMap, materialProvider),
		WidenerOperation widener => new WidenerOperationConverter(widener, memberIdMap, operationIdMap, materialProvider),
		OpeningOperation opening => new OpeningOperationConverter(opening, memberIdMap, materialProvider),
		EndPlateOperation endPlate => new EndPlateOperationConverter(endPlate, memberIdMap, operationIdMap, materialProvider, fastenerProvider),
		BasePlateOperation basePlate => new BasePlateOperationConverter(basePlate, memberIdMap, operationIdMap, materialProvider, fastenerProvider, crossSectionProvider),
		WorkPlaneOperation workPlane => new WorkPlaneOperationConverter(workPlane, memberIdMap, operationIdMap, workPlaneIdMap),
		StiffeningPlateOperation stiffeningPlate => new StiffeningPlateOperationConverter(stiffeningPlate, memberIdMap, operationIdMap, materialProvider),
		WeldOperation weldOperation => new WeldOperationConverter(weldOperation, memberIdMap, workPlaneIdMap, operationIdMap, materialProvider),
		ContactOperation contactOperation => new ContactOperationConverter(contactOperation, memberIdMap, workPlaneIdMap, operationIdMap),
		BoltGridOperation boltGrid => new BoltGridOperationConverter(boltGrid, memberIdMap, workPlaneIdMap, operationIdMap, fastenerProvider),
		AnchorGridOperation anchorGrid => new AnchorGridOperationConverter(anchorGrid, memberIdMap, workPlaneIdMap, operationIdMap, materialProvider, fastenerProvider, crossSectionProvider),
		PinGridOperation pinGrid => new PinGridOperationConverter(pinGrid, memberIdMap, workPlaneIdMap, operationIdMap, fastenerProvider),
		ContactGridOperation contactGrid => new ContactGridOperationConverter(contactGrid, memberIdMap, workPlaneIdMap, operationIdMap, materialProvider, crossSectionProvider),
		ClipAngleOperation clipAngle => new ClipAngleOperationConverter(clipAngle, memberIdMap, workPlaneIdMap, operationIdMap, materialProvider, fastenerProvider, crossSectionProvider),
		ConnectingPlateOperation connectingPlate => new ConnectingPlateOperationConverter(connectingPlate, memberIdMap, operationIdMap, materialProvider, fastenerProvider),
		GussetOperation gusset => new GussetOperationConverter(gusset, memberIdMap, operationIdMap, materialProvider, fastenerProvider),
		LateralTorsionalRestraintOperation restraint => new LateralTorsionalRestraintOperationConverter(restraint, memberIdMap, operationIdMap),
		MemberSpliceOperation memberSplice => new MemberSpliceOperationConverter(memberSplice, memberIdMap, operationIdMap, materialProvider, fastenerProvider),
		NegativeVolumeMemberOperation nEGMEM => new NegativeVolumeMemberOperationConverter(nEGMEM, memberIdMap, operationIdMap, crossSectionProvider),
		NegativeVolumePlateOperation nEGPL => new NegativeVolumePlateOperationConverter(nEGPL, memberIdMap, operationIdMap, materialProvider),
		PlateCutOperation plateCut => new PlateCutOperationConverter(plateCut, memberIdMap, workPlaneIdMap, operationIdMap, materialProvider),
		ShearPlateOperation shearPlate => new ShearPlateOperationConverter(shearPlate, memberIdMap, operationIdMap, materialProvider, fastenerProvider),
		SpliceOperation splace => new SpliceOperationConverter(splace, memberIdMap, operationIdMap, materialProvider, fastenerProvider),
		ShiftedEndPlateOperation shiftedEndPlate => new ShiftedEndPlateOperationConverter(shiftedEndPlate, memberIdMap, operationIdMap, materialProvider, fastenerProvider),
		StiffeningMemberOperation stiff => new StiffeningMemberOperationConverter(stiff, memberIdMap, operationIdMap, crossSectionProvider, materialProvider),
		StubOperation stub => new StubOperationConverter(stub, memberIdMap, operationIdMap, materialProvider, fastenerProvider, crossSectionProvider),
		TimberConnectingPlateOperation timberConnectingPlate => new TimberConnectingPlateOperationConverter(timberConnectingPlate, memberIdMap, workPlaneIdMap, operationIdMap, materialProvider, fastenerProvider),
		TimberGussetOperation timberGusset => new TimberGussetOperationConverter(timberGusset, memberIdMap, operationIdMap, materialProvider, fastenerProvider),
		_ => throw new System.Runtime.CompilerServices.SwitchExpressionException(operation)
	};
}
