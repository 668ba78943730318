/*
 * Builds the engine's general weld command for a single weld operation. Convert copies the general
 * weld defaults and then writes the placement. It marks the joint as a weld rather than a contact.
 * It resolves the first target and second surface through OperationTargetHelper with the three id
 * maps, and records an edge index for each. Finally it writes the weld properties through
 * WeldDataConverter and its geometry through WriteWeldGeometry. Both of those steps write into the
 * same command-data object.
 */
using ConModeler.ConnectionPlugIn;
using CI.Common;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.WsLib;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Materials.Welding;
using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

/// <summary>
/// Converts UI representation of the <see cref="WeldOperation"/> operation to
/// service representation.
/// </summary>
internal class WeldOperationConverter : IOperationConverter
{
    private readonly WeldOperation weldOperation;

    private readonly IDictionary<Guid, int> memberIdMap;

    private readonly IDictionary<Guid, int> workPlaneIdMap;

    private readonly IDictionary<Guid, int> operationIdMap;

    private readonly IDataContractMaterialProvider materialProvider;

    /// <summary>
    /// Initializes a new instance of the <see cref="WeldOperationConverter"/> class.
    /// </summary>
    /// <param name="weldOperation">The UI data model to convert.</param>
    /// <param name="memberIdMap">Map between member GUIDs and their service IDs.</param>
    /// <param name="workPlaneIdMap">Map between work-plane GUIDs and their service IDs.</param>
    /// <param name="operationIdMap">Map between operation GUIDs and their service IDs.</param>
    /// <param name="materialProvider">Provides the material contracts used when writing the operation.</param>
    public WeldOperationConverter(
        WeldOperation weldOperation,
        IDictionary<Guid, int> memberIdMap,
        IDictionary<Guid, int> workPlaneIdMap,
        IDictionary<Guid, int> operationIdMap, IDataContractMaterialProvider materialProvider)
    {
        this.weldOperation = weldOperation;
        this.memberIdMap = memberIdMap;
        this.workPlaneIdMap = workPlaneIdMap;
        this.operationIdMap = operationIdMap;
        this.materialProvider = materialProvider;
    }

    /// <summary>
    /// Converts <see cref="WeldOperation"/> to its representation in the command manager.
    /// </summary>
    /// <param name="operationId">Identifier assigned to the operation in the service.</param>
    /// <returns>The populated <see cref="OpCommandData"/> for the weld.</returns>
    public OpCommandData Convert(int operationId)
    {
        // The command data starts from the shared GeneralWeld defaults, unlike the per-class
        // Defaults in the timber converters.
        var opData = new OpCommandData
        {
            Id = operationId,
            Data = CommandDefaults.GeneralWeld.Copy(),
            CommandId = ConnectionCmdTypes.GeneralWeldCommand2Guid,
            Name = weldOperation.Name,
            IsActive = weldOperation.IsActive,
        };

        var libData = opData.Data;

        // An unmapped placement throws here, before any other slot is written.
        libData.WriteEnum(11, ConvertPlacement(weldOperation.Placement), TypeValue.eIntMember);

        // This command always writes Weld here and never the contact choice.
        libData.WriteEnum(12, WeldOrContact.Weld, TypeValue.eIntMember);
        libData.WriteObject(15, OperationTargetHelper.ToComposite(weldOperation.MemberOrPlate, memberIdMap, workPlaneIdMap, operationIdMap));

        // The first edge index is wrapped in an Integers object for slot 5. The second edge index
        // at slot 10 is written as a plain int.
        var intFields = new Integers(weldOperation.FirstPlateEdgeIndex);
        libData.WriteObject(5, intFields);

        libData.WriteObject(16, OperationTargetHelper.ToWeldSurface(weldOperation.SecondPlate, memberIdMap, workPlaneIdMap, operationIdMap));

        libData.WriteInt(10, weldOperation.SecondPlateEdgeIndex);

        // The weld properties fill slot 105 and the geometry fills slots 106 to 110, so both read
        // the same WeldData.
        WeldDataConverter.ConvertToLibData(weldOperation.Weld, libData, materialProvider);
        WriteWeldGeometry(weldOperation.Weld, libData);

        return opData;
    }

    private static void WriteWeldGeometry(WeldData weldData, LibItemData libData)
    {
        // A positive Length selects Intermittent. For example, Length 50 and Gap 30 give an
        // intermittent weld, while Length 0 gives Continual. In both cases the offsets, length and
        // gap are still written.
        if (weldData is IntermittentWeldData intermittent)
        {
            var geometry = intermittent.Length > 0.0
                ? WeldGeometryType.Intermittent
                : WeldGeometryType.Continual;
            libData.WriteEnum(106, geometry, TypeValue.eIntMember);
            libData.WriteDouble(107, intermittent.BeginOffset);
            libData.WriteDouble(108, intermittent.EndOffset);
            libData.WriteDouble(109, intermittent.Length);
            libData.WriteDouble(110, intermittent.Gap);
        }
        else
        {
            // Default value for UNKNOWN type of weld
            libData.WriteEnum(106, default(WeldGeometryType), TypeValue.eIntMember);
        }
    }

    /// <summary>
    /// Only in-workshop and on-site placements are accepted. Any other value throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    private static GeneralWeldPlacement ConvertPlacement(WeldPlacement placement)
    {
        switch (placement)
        {
            case WeldPlacement.InWorkshop:
                return GeneralWeldPlacement.InWorkshop;
            case WeldPlacement.OnSite:
                return GeneralWeldPlacement.OnSite;
            default:
                throw new ArgumentOutOfRangeException(nameof(placement));
        }
    }
}
