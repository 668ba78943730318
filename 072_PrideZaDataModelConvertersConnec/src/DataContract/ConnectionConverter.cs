/*
 * Builds a full connection model from a connection data contract. Members are converted first.
 * Operations follow in two passes over the commands sorted by Id, so that referenced operations
 * are already in the shared operation map before the commands that look them up. Load effects,
 * analysis type and design code are then mapped from the header, and the operation array keeps
 * sorted-Id order no matter which pass filled a slot.
 */
using System.Collections.Generic;
using System.Linq;
using ConModeler.ConnectionPlugIn;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Connection.Operations;
using Connection = PrideZa.DataModel.Connection.Connection;

namespace PrideZa.DataModel.Converters.Connection.DataContract;

/// <inheritdoc/>
internal class ConnectionConverter : IConnectionConverter
{
    private IModelCrossSectionProvider _crossSectionProvider;
    private IModelMaterialProvider _materialProvider;
    private IModelFastenerProvider _fastenerProvider;
    private IModelMemberMapProvider _memberMapProvider;

    public ConnectionConverter(
        IModelCrossSectionProvider crossSectionProvider,
        IModelMaterialProvider materialProvider,
        IModelFastenerProvider fastenerProvider,
        IModelMemberMapProvider memberMapProvider)
    {
        _crossSectionProvider = crossSectionProvider;
        _materialProvider = materialProvider;
        _fastenerProvider = fastenerProvider;
        _memberMapProvider = memberMapProvider;
    }

    /// <summary>
    /// Converts SteelConnection connection (in data contract) to PrideZa.Connection.
    /// </summary>
    /// <param name="dataContract">Connection data contract (SteelConnection).</param>
    /// <returns>PrideZa.Connection.</returns>
    public PrideZa.DataModel.Connection.Connection Convert(ConnectionDataContract dataContract)
    {
        // Convert members first to build member map
        var memberConverter = new MemberConverter(_memberMapProvider);
        // ToList forces every member through Convert before ConvertAll calls WithForcesFaceMember
        // on any of them, so that second step always runs on the complete set.
        var members = dataContract.Beams.Values
            .Select(beamData => memberConverter.Convert(beamData, _crossSectionProvider))
            .ToList()
            .ConvertAll(memberConverter.WithForcesFaceMember);

        // Convert operations
        var workPlaneOperationByCommandId = new Dictionary<int, WorkPlaneOperation>();
        // Filled by ConvertOne as each operation finishes; the factory receives this same
        // instance, so converters created later can look up earlier results.
        var operationMap = new Dictionary<int, PrideZa.DataModel.Connection.Operations.Operation>();
        var operationConverterFactory = new OperationConverterFactory(
            memberConverter.MemberMap,
            workPlaneOperationByCommandId,
            operationMap,
            _materialProvider,
            _fastenerProvider,
            _crossSectionProvider,
            memberConverter.MemberCrossSections);

        // Sorting by Id fixes both the conversion order within each pass and the output order.
        var opCommands = dataContract.OpCommands.Values
            .OrderBy(c => c.Id)
            .ToList();
        // Slots are indexed by sorted position, so the result follows command Id order, not
        // conversion order.
        var operations = new PrideZa.DataModel.Connection.Operations.Operation[opCommands.Count];

        // Reference-supporting operations must be converted before operations that reference them by ID.
        for (int i = 0; i < opCommands.Count; i++)
        {
            if (IsReferenceable(opCommands[i]))
                operations[i] = ConvertOne(opCommands[i], operationConverterFactory, operationMap);
        }

        // All remaining operations in original order
        for (int i = 0; i < opCommands.Count; i++)
        {
            if (!IsReferenceable(opCommands[i]))
                operations[i] = ConvertOne(opCommands[i], operationConverterFactory, operationMap);
        }

        // Computed once and used both for load effects and for the stored AnalysisType.
        var analysisType = AnalysisTypeMap.ToAnalysisType(dataContract.HeaderData.AnalysisCheck);

        return new PrideZa.DataModel.Connection.Connection
        {
            Id = dataContract.HeaderData.ConnectionID,
            Name = dataContract.HeaderData.Name,
            Description = dataContract.HeaderData.Description,
            Members = EntityList.CreateRange(members),
            Operations = EntityList.CreateRange(operations),
            LoadEffects = LoadEffectsConverter.Convert(dataContract, analysisType, _memberMapProvider),
            AnalysisType = analysisType,
            DesignCode = DesignCodeMap.ToDesignCode(dataContract.HeaderData.DesignCode)
        };
    }

    private static bool IsReferenceable(OpCommandData opCommand)
    {
        // Compares the command id's string form with a fixed set of four GUIDs; only these
        // commands are converted in the first pass.
        var commandId = opCommand.CommandId.ToString();
        return commandId == "b068a170-134e-410b-abd3-f352f7a7eaba"
            || commandId == "953eb411-4423-4ad1-ad63-e14d742ece0f"
            || commandId == "eb8a86f6-89cc-4060-9cd1-82fc24eb5c1e"
            || commandId == "42bcf790-dd87-4774-a8cf-9c7fa26f509a";
    }

    private static PrideZa.DataModel.Connection.Operations.Operation ConvertOne(
        OpCommandData opCommand,
        OperationConverterFactory factory,
        IDictionary<int, PrideZa.DataModel.Connection.Operations.Operation> operationMap)
    {
        // A new converter is made per command, and the result is registered only after Convert
        // returns, so a command cannot find itself in the map. Dictionary.Add throws on a
        // duplicate command Id.
        var operation = factory.Create(opCommand).Convert();
        operationMap.Add(opCommand.Id, operation);

        return operation;
    }
}
