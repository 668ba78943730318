/*
 * Builds one ConnData from a data-contract connection. It fills the header, numbers members and
 * operations through the shared IdGenerator, turns each member into a beam and each operation into
 * a command, and then adds the forces and loads. Members and operations are numbered in a first
 * pass and converted in a second, so every converter sees complete Guid-to-number maps. The
 * caller's memberIdMap is filled here and stays filled after the call. Each member is also
 * registered with the member map provider under its new number.
 */
using ConModeler.ConnectionPlugIn;
using ConModeler.Data;
using CI.StructModel.CodeEditions;
using SyneLin.WsLibCssService;
using PrideZa.DataModel.Connection;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

/// <summary>
/// The fields hold only the providers. The maps for each connection are created inside Convert or
/// passed in by the caller.
/// </summary>
public class ConnectionConverter
{
    private IDataContractCrossSectionProvider crossSectionProvider;
    private IDataContractMaterialProvider materialProvider;
    private IDataContractFastenerProvider fastenerProvider;
    private IDataContractMemberMapProvider memberMapProvider;

    public ConnectionConverter(IDataContractCrossSectionProvider crossSectionProvider, IDataContractMaterialProvider materialProvider, IDataContractFastenerProvider fastenerProvider, IDataContractMemberMapProvider memberMapProvider)
    {
        this.crossSectionProvider = crossSectionProvider;
        this.materialProvider = materialProvider;
        this.fastenerProvider = fastenerProvider;
        this.memberMapProvider = memberMapProvider;
    }

    /// <summary>
    /// idGenerator supplies the connection, member and operation numbers. Only operations whose Id
    /// appears in userAddedOperationIds get Imported = false; every other operation is flagged as
    /// imported.
    /// </summary>
    public ConnData Convert(PrideZa.DataModel.Connection.Connection connection, IdGenerator idGenerator, IDictionary<Guid, int> memberIdMap, IReadOnlySet<Guid> userAddedOperationIds, CodeEditionData? codeEditions = null)
    {
        var workPlaneIdMap = new Dictionary<Guid, int>();
        var operationIdMap = new Dictionary<Guid, int>();

        // The factory receives the operation map while it is still empty. Numbers added to it
        // later in this method are visible to it because the same dictionary instance is shared.
        var operationConverterFactory = new OperationConverterFactory(memberIdMap, workPlaneIdMap, operationIdMap, materialProvider, fastenerProvider, crossSectionProvider);

        var conData = ConnData.Default;

        conData.Id = idGenerator.GetNextConnectionId();
        conData.Header.ConnectionID = connection.Id;
        conData.Header.Name = connection.Name;
        conData.Header.Description = connection.Description;
        conData.Header.AnalysisCheck = AnalysisTypeMap.ToAnalysisCheck(connection.AnalysisType);
        var codeType = DesignCodeMap.ToCodeType(connection.DesignCode);
        conData.Header.DesignCode = codeType;

        // Supplied editions are kept only when they are valid for the mapped code type. Null or
        // mismatched editions fall back to that code type's defaults.
        var validCodeEditions = codeEditions is not null && CodeEditionDataHelper.AreValid(codeEditions, codeType)
            ? codeEditions
            : CodeEditionData.GetDefault(codeType);
        conData.Header.SetCodeEditionDataIfValid(validCodeEditions, codeType);

        conData.Header.CreateCodeDependentDataDefault();

        // First pass: every member gets its number before any member is converted. This way
        // MemberConverter, which is handed memberIdMap, can look up members that come later in the
        // list.
        foreach (var member in connection.Members)
            memberIdMap.Add(member.Id, idGenerator.GetNextMemberId());

        foreach (var member in connection.Members)
        {
            var memberId = memberIdMap[member.Id];

            var memberConverter = new MemberConverter(crossSectionProvider, memberIdMap);
            var beamData = memberConverter.Convert(member, memberId);

            // Registration uses the numeric id, so the provider can map a beam back to its
            // data-contract member.
            memberMapProvider.RegisterMember(memberId, member);

            conData.Beams.Add(memberId, beamData);
        }

        // The operations are numbered in a separate pass for the same reason as the members. A
        // duplicate operation Guid makes Dictionary.Add throw here.
        foreach (var operation in connection.Operations)
            operationIdMap.Add(operation.Id, idGenerator.GetNextOperationId());

        foreach (var operation in connection.Operations)
        {
            var operationId = operationIdMap[operation.Id];

            var converter = operationConverterFactory.Create(operation);
            var operationData = converter.Convert(operationId);
            operationData.Imported = !userAddedOperationIds.Contains(operation.Id);
            conData.OpCommands.Add(operationId, operationData);
        }

        // Loads are converted last so they can use the now complete memberIdMap.
        var (loadEffects, forcesData) = LoadEffectsConverter.Convert(connection, idGenerator, memberIdMap);
        forcesData.ForEach(f => conData.Forces.Add(f.Id, f));
        loadEffects.ForEach(l => conData.Loads.Add(l.Id, l));

        return conData;
    }
}
