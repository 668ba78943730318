/*
 * Builds the engine command for a timber gusset plate connection, where one or more members are
 * bolted through a shared plate. Convert copies the command defaults and then writes the
 * plate-level settings. Next it writes one block of slots per member in list order: a select entry
 * among the low slots and a bolt grid block shifted by a per-member offset. The shear settings
 * come last. The member's index in the list decides its slots, so reordering Members changes where
 * each member's data goes.
 */
using ConModeler.ConnectionPlugIn;
using CI.Common;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.OpenModel;
using SyneLin.WsLib;
using PrideZa.DataModel.Connection.Grids;
using PrideZa.DataModel.Connection.Operations;
using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

internal class TimberGussetOperationConverter : IOperationConverter
{
    private readonly TimberGussetOperation operation;
    private readonly IDictionary<Guid, int> memberIdMap;
    private readonly IDictionary<Guid, int> operationIdMap;
    private readonly IDataContractMaterialProvider materialProvider;
    private readonly IDataContractFastenerProvider fastenerProvider;

    private static readonly CommandDefaults Defaults = new(() => new TimberGussetPlateLibCmd(new EmptyContextProvider()));

    /// <summary>
    /// Offset applied to member index to generate unique LibData IDs per member.
    /// Each member occupies a block of 100 IDs starting at ShiftId + index * 100.
    /// </summary>
    private const int ShiftId = 1000000;

    /// <summary>
    /// Number of LibData IDs allocated per member in the Members group.
    /// </summary>
    private const int LibDataIdsPerMember = 100;

    /// <summary>
    /// Number of id pool entries per member.
    /// </summary>
    private const int MyIdEntriesPerMember = 2;

    public TimberGussetOperationConverter(
        TimberGussetOperation operation,
        IDictionary<Guid, int> memberIdMap,
        IDictionary<Guid, int> operationIdMap,
        IDataContractMaterialProvider materialProvider,
        IDataContractFastenerProvider fastenerProvider)
    {
        this.operation = operation;
        this.memberIdMap = memberIdMap;
        this.operationIdMap = operationIdMap;
        this.materialProvider = materialProvider;
        this.fastenerProvider = fastenerProvider;
    }

    /// <summary>
    /// Throws ArgumentOutOfRangeException for an unmapped PlateType or ShearForceTransfer. With an
    /// empty Members list it writes a count of 0 and no member blocks.
    /// </summary>
    public OpCommandData Convert(int operationId)
    {
        var opData = new OpCommandData()
        {
            Id = operationId,
            Data = Defaults.Copy(),
            CommandId = ConnectionCmdTypes.TimberGussetPlateCommandGuid,
            Name = operation.Name,
            IsActive = operation.IsActive
        };

        var libData = opData.Data;

        // The member count goes into slot 1. It must agree with the number of blocks the loop
        // below writes.
        libData.WriteInt(1, operation.Members.Count);
        libData.WriteEnum(2, ConvertPlateType(operation.PlateType), TypeValue.eIntMember);
        libData.WriteInt(3, operation.PlateCount);
        libData.WriteDouble(4, operation.SurfaceOffset);
        libData.WriteDouble(5, operation.SinglePlateExtension);

        // Plate data
        PlateConverter.ConvertToLibData(operation.PlateData, libData, materialProvider);

        // For member i the bolt block starts at ShiftId + i * 100. For example, i = 2 gives
        // 1000200, so its unique flag lands at 1000632 and its start offset at 1000630.
        for (int i = 0; i < operation.Members.Count; i++)
        {
            var boltSet = operation.Members[i];
            int shiftNum = ShiftId + i * LibDataIdsPerMember;

            // Select entries are two slots apart, starting at 7. Members 0, 1 and 2 use slots 7, 9
            // and 11.
            libData.WriteObject(7 + i * MyIdEntriesPerMember, new SelectOpCmdProp
            {
                ActualId = OperationTargetHelper.ResolveMemberId(boltSet.Member, memberIdMap, operationIdMap),
            });

            // The grid and its editor share shiftNum, so both sit in the same member's block.
            BoltGridConverter.ConvertToLibData(boltSet.BoltGrid, libData, fastenerProvider, OriginDimensions.BoltSize, shiftNum);
            FastenerEditorConverter.ConvertBoltEditorToLibData(boltSet.BoltGrid, libData, shiftNum);
            // Unlike the connecting plate converter, each member's bolts are marked Unique.
            libData.WriteEnum(432 + shiftNum, UniqueType.Unique, TypeValue.eIntMember);
            libData.WriteEnum(406 + shiftNum, Symmetry.Quater, TypeValue.eIntMember);
            libData.WriteEnum(411 + shiftNum, Symmetry.Quater, TypeValue.eIntMember);
            libData.WriteDouble(430 + shiftNum, boltSet.BoltStartOffset);
            libData.WriteDouble(431 + shiftNum, boltSet.BoltEndOffset);
        }

        // Written after the loop, in fixed low slots shared by all members.
        libData.WriteBool(27, operation.ShearPlaneInThread);
        libData.WriteEnum(28, ConvertShearTransfer(operation.ShearForceTransfer), TypeValue.eIntMember);

        return opData;
    }

    private static SyneLin.Connections.Data.TimberGussetPlateType ConvertPlateType(PrideZa.DataModel.Connection.Operations.TimberGussetPlateType plateType)
    {
        return plateType switch
        {
            PrideZa.DataModel.Connection.Operations.TimberGussetPlateType.TwoPlates => SyneLin.Connections.Data.TimberGussetPlateType.TwoPlates,
            PrideZa.DataModel.Connection.Operations.TimberGussetPlateType.SinglePlate => SyneLin.Connections.Data.TimberGussetPlateType.SinglePlate,
            _ => throw new ArgumentOutOfRangeException(nameof(plateType)),
        };
    }

    /// <summary>
    /// Discontinuity becomes DisabledBetweenBolt. Any other value throws.
    /// </summary>
    private static BoltShearType ConvertShearTransfer(BoltShearTransfer shearTransfer)
    {
        return shearTransfer switch
        {
            BoltShearTransfer.Continuous => BoltShearType.Continuous,
            BoltShearTransfer.Discontinuity => BoltShearType.DisabledBetweenBolt,
            _ => throw new ArgumentOutOfRangeException(nameof(shearTransfer)),
        };
    }
}
