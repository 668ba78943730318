/*
 * Builds the engine command for one anchor grid operation. Convert starts from the fastener-grid
 * defaults and tags the command as a holding-down grid. It then writes, in turn, the connected
 * items, the anchor grid, the anchor editor data, the foundation block and its plate side, the
 * concrete target and the coordinate system into the same LibItemData. The three Guid-to-int maps
 * translate model identities to engine ids for the converters that need them. Keys that no step
 * writes keep their default values.
 */
using System;
using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using CI.Connections.Data;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.WsLib;
using PrideZa.ConnectionChecks.ConnectionPlugIn.LibCommand.SubItems;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Converters.CrossSections;
using CI.UI.Common;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

internal class AnchorGridOperationConverter : IOperationConverter
{
	private readonly AnchorGridOperation anchorGridOperation;

	/// <summary>
	/// Maps model member Guids to engine member ids; it is passed only to ConnectedItemsConverter.
	/// </summary>
	private readonly IDictionary<Guid, int> memberIdMap;

	private readonly IDictionary<Guid, int> workPlaneIdMap;

	/// <summary>
	/// Maps model operation Guids to engine operation ids; it is also used to resolve the concrete
	/// block's source operation.
	/// </summary>
	private readonly IDictionary<Guid, int> operationIdMap;

	private readonly IDataContractMaterialProvider materialProvider;

	private readonly IDataContractFastenerProvider fastenerProvider;

	private readonly IDataContractCrossSectionProvider crossSectionProvider;

	public AnchorGridOperationConverter(AnchorGridOperation anchorGridOperation, IDictionary<Guid, int> memberIdMap, IDictionary<Guid, int> workPlaneIdMap, IDictionary<Guid, int> operationIdMap, IDataContractMaterialProvider materialProvider, IDataContractFastenerProvider fastenerProvider, IDataContractCrossSectionProvider crossSectionProvider)
	{
		this.anchorGridOperation = anchorGridOperation;
		this.memberIdMap = memberIdMap;
		this.workPlaneIdMap = workPlaneIdMap;
		this.operationIdMap = operationIdMap;
		this.materialProvider = materialProvider;
		this.fastenerProvider = fastenerProvider;
		this.crossSectionProvider = crossSectionProvider;
	}

	public OpCommandData Convert(int operationId)
	{
		// Starting from the fastener-grid defaults gives keys that are read before being written,
		// such as 10009 and 449, an existing object to update.
		var result = new OpCommandData
		{
			Id = operationId,
			Data = CommandDefaults.FastenerGrid.Copy(),
			CommandId = ConnectionCmdTypes.FastenerGridCommandGuid,
			Name = anchorGridOperation.Name,
			IsActive = anchorGridOperation.IsActive,
			Imported = true
		};
		LibItemData data = result.Data;
		data.WriteEnum(10000, Fastener.HoldingDownFastenerGrid);
		ConnectedItemsConverter.ConvertToLibData(anchorGridOperation.ConnectedItems, data, memberIdMap, workPlaneIdMap, operationIdMap);
		
		// The origin is always LeftTopBoundingBox here, so orthogonal rows and columns are
		// positioned relative to BottomLeft.
		AnchorGridConverter.ConvertToLibData(anchorGridOperation.AnchorGrid, data, fastenerProvider, materialProvider, OriginDimensions.LeftTopBoundingBox);
		
		FastenerEditorConverter.ConvertAnchorEditorToLibData(anchorGridOperation.AnchorGrid, data);

		ConvertFoundationBlockToLibData(anchorGridOperation.FoundationBlock, data);
		FoundationBlockPlateConverter.ConvertToLibData(anchorGridOperation.PlateSide, anchorGridOperation.ConnectedItems, data, operationIdMap);
		ConvertConcreteBlockTarget(anchorGridOperation, data);

		LocalCoordinateSystemConverter.WriteDefinedBy(anchorGridOperation.DefinedBy, anchorGridOperation.CoordinateSystem, data);

		return result;
	}

	/// <summary>
	/// foundationBlock is not null-checked. The shear lug is optional, and when it is null its keys
	/// (10013–10018, 105, 106) keep their previous values.
	/// </summary>
	private void ConvertFoundationBlockToLibData(FoundationBlock foundationBlock, LibItemData libData)
	{
		libData.WriteObject(10008, materialProvider.GetConcreteMaterial(foundationBlock.ConcreteMaterial));
		// The side offsets are merged into the existing offset object instead of replacing it.
		OffsetCmdProp current = libData.ReadObject<OffsetCmdProp>(10009);
		libData.WriteObject(10009, FoundationBlockConverter.FormatSideOffsets(foundationBlock.Offset, current));
		libData.WriteDouble(10010, foundationBlock.Height);
		libData.WriteEnum(10011, FoundationBlockConverter.ConvertShearForceTransfer(foundationBlock.ShearForceTransfer));
		libData.WriteEnum(10015, FoundationBlockConverter.ConvertContactType(foundationBlock.ContactType));
		libData.WriteDouble(10016, foundationBlock.MortarThickness);
		
		ShearLug shearLug = foundationBlock.ShearLug;
		if (shearLug != null)
		{
			libData.WriteObject(10013, crossSectionProvider.GetCrossSection(shearLug.CrossSection));
			libData.WriteDouble(10014, shearLug.Length);
			libData.WriteObject(10017, new PointClass(shearLug.PositionX, shearLug.PositionY));
			libData.WriteDouble(10018, shearLug.Rotation);
			libData.WriteObject(105, WeldDataConverter.ConvertToObject(shearLug.FlangesWeld, materialProvider));
			libData.WriteObject(106, WeldDataConverter.ConvertToObject(shearLug.WebsWeld, materialProvider));
		}
	}

	/// <summary>
	/// A concrete block makes the target type ConcreteBlock and stores its source operation's
	/// engine id. Otherwise the target is Plate and key 10003 is left untouched.
	/// </summary>
	private void ConvertConcreteBlockTarget(AnchorGridOperation operation, LibItemData libData)
	{
		var concreteBlock = operation.ConcreteBlock;
		if (concreteBlock != null)
		{
			libData.WriteEnum(10002, ItemType.ConcreteBlock);
			// The id stays 0 when there is no source operation or its Guid is not in
			// operationIdMap.
			int actualId = 0;
			if (concreteBlock.SourceOperation != null && operationIdMap.TryGetValue(concreteBlock.SourceOperation.Id, out int actualOperationId))
			{
				actualId = actualOperationId;
			}
			libData.WriteObject(10003, new SelectOpCmdProp
			{
				ActualId = actualId
			});
		}
		else
		{
			libData.WriteEnum(10002, ItemType.Plate);
		}
	}
}
