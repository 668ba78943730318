/*
 * Reads a stored negative volume command back into a negative volume operation. The command's
 * kind (record 9999) tells a member cut out of the parts it meets (FromMemberIntersection) from a
 * plate. A member keeps the added-member command's records, so it is read as a stiffening member
 * and taken over as a negative volume member. A plate keeps the general plate's records shifted by
 * 10000 (and its plate data unshifted), so those records are read back at their own ids as a
 * stiffening plate and taken over as a negative volume plate.
 */
using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.WsLib;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;

namespace PrideZa.DataModel.Converters.Connection.DataContract;

internal class NegativeVolumeOperationConverter : IOperationConverter
{
    /// <summary>The shift of the general plate's records in the command (DataModel.NegativeVolumePlateOperationConverter).</summary>
    private const int PlateShiftId = 10000;

    private readonly OpCommandData _opCommand;
    private readonly IDictionary<int, MemberBase> _memberMap;
    private readonly IDictionary<int, Operation> _operationMap;
    private readonly IModelCrossSectionProvider _crossSectionProvider;
    private readonly IModelMaterialProvider _materialProvider;

    public NegativeVolumeOperationConverter(
        OpCommandData opCommand,
        IDictionary<int, MemberBase> memberMap,
        IDictionary<int, Operation> operationMap,
        IModelCrossSectionProvider crossSectionProvider,
        IModelMaterialProvider materialProvider)
    {
        _opCommand = opCommand;
        _memberMap = memberMap;
        _operationMap = operationMap;
        _crossSectionProvider = crossSectionProvider;
        _materialProvider = materialProvider;
    }

    public Operation Convert()
    {
        if (_opCommand.Data.ReadEnum<NvolType>(9999) == NvolType.FromMemberIntersection)
        {
            var member = (StiffeningMemberOperation)new StiffeningMemberOperationConverter(_opCommand, _memberMap, _operationMap, _crossSectionProvider, _materialProvider).Convert();
            return new NegativeVolumeMemberOperation
            {
                Name = member.Name,
                IsActive = member.IsActive,
                CrossSection = member.CrossSection,
                Length1 = member.Length1,
                Length2 = member.Length2,
                MirrorY = member.MirrorY,
                MirrorZ = member.MirrorZ,
                Positioning = member.Positioning,
            };
        }

        var plateCommand = new OpCommandData
        {
            Id = _opCommand.Id,
            CommandId = _opCommand.CommandId,
            Name = _opCommand.Name,
            IsActive = _opCommand.IsActive,
            Imported = _opCommand.Imported,
            Data = Unshifted(_opCommand.Data),
        };
        var plate = (StiffeningPlateOperation)new StiffeningPlateOperationConverter(plateCommand, _memberMap, _operationMap, _materialProvider).Convert();
        return new NegativeVolumePlateOperation
        {
            Name = plate.Name,
            IsActive = plate.IsActive,
            PlateData = plate.PlateData,
            Shape = plate.Shape,
            PolygonData = plate.PolygonData,
            Width = plate.Width,
            Height = plate.Height,
            Width2 = plate.Width2,
            Height2 = plate.Height2,
            Radius = plate.Radius,
            Positioning = plate.Positioning,
        };
    }

    /// <summary>A copy of the records in which each shifted record stands at its own id (over any unshifted one).</summary>
    private static LibItemData Unshifted(LibItemData data)
    {
        LibItemData copy = data.Clone();
        var records = new Dictionary<int, DataRec>(copy.Data);
        foreach (KeyValuePair<int, DataRec> record in copy.Data)
        {
            if (record.Key >= PlateShiftId && record.Key < 2 * PlateShiftId)
            {
                var moved = new DataRec(record.Value) { Id = record.Key - PlateShiftId };
                records[moved.Id] = moved;
            }
        }

        copy.Data = records;
        return copy;
    }
}
