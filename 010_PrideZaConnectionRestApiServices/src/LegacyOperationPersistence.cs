using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ConModeler.ConnectionPlugIn;
using PrideZa.Api.Connection.Model;
using PrideZa.Api.Connection.Model.Operations;
using PrideZa.ConnectionChecks.ConnectionPlugIn.Service;
using PrideZa.ConnectionRestApi.Cache;
using PrideZa.ConnectionRestApi.Helpers;
using PrideZa.ConnectionRestApi.Mapping.Models;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Converters.Connection;
using PrideZa.DataModel.Converters.Connection.DataModel;
using PrideZa.Diagnostics;
using SyneLin.Connections.NonConformity;
using CI.Services.NonConformity;

namespace PrideZa.ConnectionRestApi.Services.Operations
{
    /// <summary>
    /// Converts DataModel operation -> LibData OpCommandData -> StorageData and persists it to the cache, then mirrors it
    /// onto the client-facing shape.
    /// </summary>
    public class LegacyOperationPersistence : IOperationPersistence
    {
        private readonly IConProjectDataCache _cache;
        private readonly IDataMappingService _dataMappingService;
        private readonly IIdeaLogger _logger;

        public LegacyOperationPersistence(IConProjectDataCache cache, IDataMappingService dataMappingService, IIdeaLogger logger)
        {
            _cache = cache;
            _dataMappingService = dataMappingService;
            _logger = logger;
        }

        public async Task<ConAddOperationResult> AddOperationAsync(
            Guid apiClientId, Guid projectId, int connectionId,
            Operation operation, int operationId,
            IDictionary<Guid, int> memberIdMap,
            IDictionary<Guid, int> operationIdMap = null,
            LibraryDataMock library = null,
            IDataContractMaterialProvider materialProvider = null,
            IDataContractCrossSectionProvider crossSectionProvider = null,
            IDictionary<Guid, int> workPlaneIdMap = null)
        {
            // 1. Read the current connection state
            IConnectionInProject connectionInProject = await ProjectCacheTools.GetConnectionAsync(
                _cache, apiClientId, projectId.ToString(), connectionId.ToString());

            // 2. Get wsData (persistent data) - this contains Beams, Eps, BasePlates, OpCommands dictionaries
            IConnItemPersitence wsDataHolder = connectionInProject.GetPersitentData();
            var operations = wsDataHolder.DataWs.OpCommands;

            // A new operation may only reference objects that exist; the error names the existing
            // members and operations.
            RequireReferencedObjectsExist(wsDataHolder.DataWs, memberIdMap, operationIdMap, workPlaneIdMap, connectionId);

            // 3. Convert Operation (DataModel) -> OpCommandData (LibData) using DataModel converter
            // Preserve persistent local operation IDs and local -> unique member ID mapping for opening.
            OpCommandData opCommandData =
                ConvertToOpCommandData(operation, operationId, memberIdMap, operationIdMap, library, materialProvider, crossSectionProvider, workPlaneIdMap);

            // 4. Store the LibData under its operation id
            operations[operationId] = opCommandData;

            // 5. Write the change back
            IProjectInCache currentProject = await _cache.GetProjectAsync(apiClientId, projectId);
            // The project is updated before the rebuild, so the stored operation stays even when
            // the rebuild later fails.
            currentProject.UpdateProjectData(connectionInProject);

            // 6. Regenerate the connection, running checks as simulation data is created.
            // This is the verdict: either it says the operation added cleanly, or it names what is wrong.
            bool verdictKnown = TryRegenerateForVerdict(connectionInProject, operationId);

            // Logged whether or not the rebuild ran. A missing verdict is logged separately.
            _logger.LogInformation(
                "Persisted operation {OperationId} ({OperationType}) to connection {ConnectionId}",
                operationId, operation.GetType().Name, connectionId);

            // 7. What the rebuild says about the operation just added (only when the regeneration ran).
            IList<INonConformityIssue> reported = verdictKnown
                ? TryGetReportedNonConformities(connectionInProject, operationId)
                : null;

            // With no verdict this gives an empty list, to which the warning below is the only
            // entry added.
            var issues = MapIssuesOf(reported, operationId);

            // The rebuild could not say how the operation went, so say that — listing the operation
            // as added would claim a verdict that was never reached.
            if (reported == null)
            {
                // This warning is made here, not reported by the rebuild. Its Details is the fixed
                // text "verdict-unavailable".
                issues.Add(new ConNonConformityIssue
                {
                    OperationId = operationId,
                    Description = "The operation was stored, but the connection could not be checked, so no verdict is available.",
                    Details = "verdict-unavailable",
                    Severity = ConNonConformityIssueSeverity.Warning
                });
            }

            // AddedWithoutIssues is false whenever there is no verdict, even though the only issue
            // then listed is a warning.
            return new ConAddOperationResult
            {
                Operation = _dataMappingService.MapConOperation(opCommandData, operationId),
                Issues = issues,
                AddedWithoutIssues = reported != null && AreNoneWarnOrError(reported, operationId)
            };
        }

        /// <summary>
        /// Every member an operation refers to must exist, and so must every operation and work
        /// plane it depends on; otherwise an exception names the ids that do exist.
        /// </summary>
        private static void RequireReferencedObjectsExist(
            ConnectionDataContract wsData,
            IDictionary<Guid, int> memberIdMap,
            IDictionary<Guid, int> operationIdMap,
            IDictionary<Guid, int> workPlaneIdMap,
            int connectionId)
        {
            // Only the mapped member ids are checked, not their Guid keys. An empty map passes.
            foreach (int memberId in memberIdMap.Values)
            {
                // Operation-produced members are not stored members, so they are not looked up.
                if (BeamAsOperationId.IsOperationProducedMember(memberId))
                {
                    continue;
                }

                // Zero and negative ids are rejected before lookup, with their own message.
                if (memberId <= 0)
                {
                    throw new ArgumentException(
                        $"Member id {memberId} is not valid — member ids are positive integers. " +
                        $"Existing members: {KnownIds.Members(wsData)}.");
                }

                if (!wsData.Beams.ContainsKey(memberId))
                {
                    throw new ArgumentException(
                        $"Member {memberId} does not exist in connection {connectionId}. " +
                        $"Existing members: {KnownIds.Members(wsData)}.");
                }
            }

            // Referenced operations and work planes are both looked up among the stored operations.
            IEnumerable<int> references = ((operationIdMap?.Values) ?? Enumerable.Empty<int>())
                .Concat((workPlaneIdMap?.Values) ?? Enumerable.Empty<int>());
            // Work-plane ids are looked up among the operations too. A missing work plane is
            // therefore reported as a missing operation with that id.
            foreach (int referenceId in references)
            {
                if (referenceId <= 0)
                {
                    throw new ArgumentException(
                        $"Operation id {referenceId} is not valid — operation ids are positive integers. " +
                        $"Existing operations: {KnownIds.Operations(wsData)}.");
                }

                if (!wsData.OpCommands.ContainsKey(referenceId))
                {
                    throw new ArgumentException(
                        $"Operation {referenceId} does not exist in connection {connectionId}. " +
                        $"Existing operations: {KnownIds.Operations(wsData)}.");
                }
            }
        }

        private static OpCommandData ConvertToOpCommandData(
            Operation operation,
            int operationId,
            IDictionary<Guid, int> memberIdMap,
            IDictionary<Guid, int> operationIdMap,
            LibraryDataMock library,
            IDataContractMaterialProvider materialProvider,
            IDataContractCrossSectionProvider crossSectionProvider,
            IDictionary<Guid, int> workPlaneIdMap)
        {
            // Conversion happens before anything is written to the operations dictionary, so a
            // failure here leaves the stored connection unchanged.
            try
            {
                var converter = new OperationConverter();
                OpCommandData dataContract = converter.Convert(operation, operationId, memberIdMap, operationIdMap, library, materialProvider, crossSectionProvider, workPlaneIdMap);

                // Keep the local operation id used by simple plans so it matches the persisted connection data.
                dataContract.Data.SetOperationID(operationId);

                return dataContract;
            }
            catch (Exception ex)
            {
                // Any failure, including one from SetOperationID, is rethrown with the operation
                // name, and the original is kept as the inner exception.
                throw new InvalidOperationException($"Failed to convert operation '{operation.Name}' to LibData: {ex.Message}", ex);
            }
        }

        /// <summary>
        /// Runs the full regeneration of the connection after the operation was added; the rebuild
        /// runs the checks as it derives the simulation data.
        ///
        /// Returns <c>true</c> when the rebuild ran. A rebuild that fails does not fail the operation:
        /// the connection is stored either way. The model the failed rebuild left behind is discarded.
        /// </summary>
        private bool TryRegenerateForVerdict(IConnectionInProject connectionInProject, int operationId)
        {
            try
            {
                connectionInProject.GetModel().FullRegenerateConnection();
                return true;
            }
            catch (Exception exception)
            {
                // The half-rebuilt model is not kept for later use. The caller then skips reading
                // issues, because this returns false.
                connectionInProject.DiscardModel();
                _logger.LogInformation(
                    "Could not regenerate connection after persisting operation {OperationId}; the verdict is unavailable",
                    exception,
                    operationId);
                return false;
            }
        }

        /// <summary>
        /// What the rebuild reported, or <c>null</c> where there is no verdict to read — the model
        /// could not be read, or holds no issue record.
        /// </summary>
        private IList<INonConformityIssue> TryGetReportedNonConformities(IConnectionInProject connectionInProject, int operationId)
        {
            try
            {
                // A null anywhere in this chain gives null, which the caller treats exactly like a
                // failed read: no verdict.
                return connectionInProject.GetModel()?.ScriptContext?.NonConformityIssues?.NonConformity;
            }
            catch (Exception exception)
            {
                _logger.LogInformation(
                    "Could not read what the rebuild reported for operation {OperationId}; the verdict is unavailable",
                    exception,
                    operationId);
                return null;
            }
        }

        private static List<ConNonConformityIssue> MapIssuesOf(IEnumerable<INonConformityIssue> reported, int operationId)
        {
            if (reported == null)
            {
                return new List<ConNonConformityIssue>();
            }

            // Only ConNonconformityBase issues for this operation are returned. Issues of other
            // operations or of other types are dropped.
            return reported.OfType<ConNonconformityBase>()
                .Where(issue => issue.OperationId == operationId)
                .Select(issue => new ConNonConformityIssue
                {
                    OperationId = issue.OperationId,
                    Description = issue.Description,
                    Details = issue.Details,
                    Severity = (ConNonConformityIssueSeverity)issue.Severity
                })
                .ToList();
        }

        private static bool AreNoneWarnOrError(IEnumerable<INonConformityIssue> reported, int operationId)
        {
            // All is true on an empty sequence, so an operation with no matching issue counts as
            // added without issues. Issues of other types never count against it.
            return reported.OfType<ConNonconformityBase>()
                .Where(issue => issue.OperationId == operationId)
                .All(issue => issue.Severity == NonConformitySeverity.None);
        }
    }
}
