/*
 * Turns a contact-grid operation into a fastener-grid command, starting from a copy of the
 * fastener-grid default data. After the fastener type and the connected items are written, the
 * path splits. If there is neither a foundation block nor a concrete block target, the last
 * connected item is copied into slot 899 and the command is returned. Otherwise a virtual
 * concrete-block item is appended, and the optional foundation block with its shear lug is
 * written, followed by the plate side and the concrete-block source. Targets are turned into
 * numbers through the Guid-to-number maps passed in.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.WsLib;
using PrideZa.DataModel.Connection.Operations;
using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

/// <summary>
/// Converter ContactGridOperation (DataContract) -> OpCommandData (LibData)
/// </summary>
internal class ContactGridOperationConverter : IOperationConverter
{
    private ContactGridOperation _contactGridOperation;
    private IDictionary<Guid, int> _memberIdMap;
    private IDictionary<Guid, int> _workPlaneIdsMap;
    private IDictionary<Guid, int> _operationIdMap;
    private IDataContractMaterialProvider _materialProvider;
    private IDataContractCrossSectionProvider _crossSectionProvider;

    /// <summary>
    /// The maps and providers are stored by reference, so entries the caller adds after
    /// construction are still seen during Convert.
    /// </summary>
    public ContactGridOperationConverter(ContactGridOperation contactGridOperation, IDictionary<Guid, int> memberIdMap, IDictionary<Guid, int> workPlaneIdMap,
                                         IDictionary<Guid, int> operationIdMap, IDataContractMaterialProvider materialProvider, IDataContractCrossSectionProvider crossSectionProvider)
    {
        _contactGridOperation = contactGridOperation;
        _memberIdMap = memberIdMap;
        _workPlaneIdsMap = workPlaneIdMap;
        _operationIdMap = operationIdMap;
        _materialProvider = materialProvider;
        _crossSectionProvider = crossSectionProvider;
    }

    public OpCommandData Convert(int operationId)
    {
        var opCommandData = new OpCommandData {
            Id = operationId,
            Data = CommandDefaults.FastenerGrid.Copy(),
            CommandId = SyneLin.Connections.ConnectionCmdTypes.FastenerGridCommandGuid,
            Name = _contactGridOperation.Name,
            IsActive = _contactGridOperation.IsActive,
        };
        var libData = opCommandData.Data;
        libData.WriteEnum(10000, SyneLin.Connections.Data.Fastener.Normal);
        ConnectedItemsConverter.ConvertToLibData(_contactGridOperation.ConnectedItems, libData, _memberIdMap, _workPlaneIdsMap, _operationIdMap);
        // A foundation block alone, a concrete block target alone, or both all take the longer
        // path below.
        if (_contactGridOperation.FoundationBlock == null && _contactGridOperation.ConcreteBlock == null)
        {
            CopyLastItemToLastEntity(libData);
            return opCommandData;
        }

        AppendVirtualConcreteBlockItem(libData);

        if (_contactGridOperation.FoundationBlock != null)
            ConvertFoundationBlockToLibData(_contactGridOperation.FoundationBlock, libData);

        FoundationBlockPlateConverter.ConvertToLibData(_contactGridOperation.PlateSide, _contactGridOperation.ConnectedItems, libData, _operationIdMap);

        ConvertConcreteBlockTarget(_contactGridOperation, libData);
        return opCommandData;
    }

    /// <summary>
    /// Reads the item at slot 800 + count - 1 and stores it again at slot 899. With three connected
    /// items it reads slot 802. With no items nothing is written, which also avoids reading slot
    /// 799.
    /// </summary>
    private void CopyLastItemToLastEntity(LibItemData libData)
    {
        var itemCount = _contactGridOperation.ConnectedItems.Count;
        if (itemCount == 0)
            return;
        var lastItem = libData.ReadObject<SelectOpCmdWithFilterSwitchProp>(800 + itemCount - 1);
        libData.WriteObject(899, lastItem);
    }

    /// <summary>
    /// Raises the item count in slot 1 by one for the virtual block and tags the new item's part
    /// type. With three connected items, slot 1 becomes 4 and ConcreteBlock is written to slot 904.
    /// Slot 899 then receives a ConcreteBlock selection with ActualId -1.
    /// </summary>
    private void AppendVirtualConcreteBlockItem(LibItemData libData)
    {
        var itemCount = _contactGridOperation.ConnectedItems.Count;
        libData.WriteInt(1, itemCount + 1);
        libData.WriteEnum(901 + itemCount, RequiredPartType.ConcreteBlock);
        libData.WriteObject(899,
            new SelectOpCmdWithFilterSwitchProp { ActualId = -1, PartType = RequiredPartType.ConcreteBlock });
    }

    /// <summary>
    /// Fields are written relative to base p = 10008, so p + 7 is slot 10015. The offset is read
    /// back from the existing data and reformatted with the block's side offsets instead of being
    /// built from scratch.
    /// </summary>
    private void ConvertFoundationBlockToLibData(FoundationBlock foundationBlock, LibItemData libData)
    {
        const int p = 10008;

        var concreteMaterialDataContract = _materialProvider.GetConcreteMaterial(foundationBlock.ConcreteMaterial);
        libData.WriteObject(p + 0, concreteMaterialDataContract);
        var offsetData = libData.ReadObject<OffsetCmdProp>(p + 1);
        libData.WriteObject(p + 1, FoundationBlockConverter.FormatSideOffsets(foundationBlock.Offset, offsetData));
        libData.WriteDouble(p + 2, foundationBlock.Height);
        libData.WriteEnum(p + 3, FoundationBlockConverter.ConvertShearForceTransfer(foundationBlock.ShearForceTransfer));
        libData.WriteEnum(p + 7, FoundationBlockConverter.ConvertContactType(foundationBlock.ContactType));
        libData.WriteDouble(p + 8, foundationBlock.MortarThickness);

        // shear lug
        if (foundationBlock.ShearLug is not null)
        {
            // The shear lug uses fixed slots outside the p range, and its two welds go to slots
            // 105 and 106. Without a shear lug these slots are left as they are.
            var shearLugCssContract = _crossSectionProvider.GetCrossSection(foundationBlock.ShearLug.CrossSection);
            libData.WriteObject(10013, shearLugCssContract);
            libData.WriteDouble(10014, foundationBlock.ShearLug.Length);
            libData.WriteObject(10017, new CI.UI.Common.PointClass(foundationBlock.ShearLug.PositionX, foundationBlock.ShearLug.PositionY));
            libData.WriteDouble(10018, foundationBlock.ShearLug.Rotation);
            libData.WriteObject(105, WeldDataConverter.ConvertToObject(foundationBlock.ShearLug.FlangesWeld, _materialProvider));
            libData.WriteObject(106, WeldDataConverter.ConvertToObject(foundationBlock.ShearLug.WebsWeld, _materialProvider));
        }
    }

    /// <summary>
    /// With a target, the source is an operation whose number comes from the operation map. The
    /// number is 0 when the target has no source operation or that operation was not numbered.
    /// Without a target, the source is marked Imported.
    /// </summary>
    private void ConvertConcreteBlockTarget(ContactGridOperation operation, LibItemData libData)
    {
        var concreteBlockTarget = operation.ConcreteBlock;
        if (concreteBlockTarget is not null)
        {
            libData.WriteEnum(10002, SyneLin.Connections.Data.ItemType.Operation);
            var operationId = concreteBlockTarget.SourceOperation is not null
                && _operationIdMap.TryGetValue(concreteBlockTarget.SourceOperation.Id, out var opActualId)
                ? opActualId : 0;
            libData.WriteObject(10003, new SelectOpCmdProp { ActualId = operationId });
        }
        else
        {
            libData.WriteEnum(10002, SyneLin.Connections.Data.ItemType.Imported);
        }
    }
}
