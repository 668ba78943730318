/*
 * Works out the tree status of one connection from store state in two steps. Resolve collects
 * flags from the connection's own data and, when the connection belongs to a group, from that
 * group and its master connection. Status on the resulting ConnectionTreeStatusInfo then passes
 * those flags to Evaluate. Evaluate checks its conditions in a fixed order and returns the first
 * one that matches.
 */
using System.Linq;
using ConModeler.Data;
using PrideZa.ConnectionDataStore.Model;
using PrideZa.CoreData;
using PrideZa.Modules;
using PrideZa.Store.States;
using PrideZa.Translation;

namespace PrideZa.Store.States;

/// <summary>
/// Snapshot of all inputs that <see cref="ConnectionTreeStatusResolver.Evaluate"/> needs.
/// </summary>
public sealed class ConnectionTreeStatusInfo
{
	public required CalculationStatus CalculationStatus { get; init; }
	public bool? IsValidInGroup { get; init; }
	public bool HasOperations { get; init; }
	public bool HasLoad { get; init; }
	public bool HasResults { get; init; }
	public bool Check { get; init; }
	public bool ChangesInSM { get; init; }
	public bool IsLoadAggregationOn { get; init; }
	public bool IsMasterConnection { get; init; }
	public bool IsIdeaConProject { get; init; }

	/// <summary>
	/// A null IsValidInGroup means there is no group or no validation entry, and it counts as
	/// valid. Such a connection therefore never shows InvalidInGroup.
	/// </summary>
	public ConnectionTreeStatus Status => ConnectionTreeStatusResolver.Evaluate(
		CalculationStatus, IsValidInGroup ?? true, HasOperations, HasLoad, ChangesInSM, Check, IsLoadAggregationOn, HasResults);
}

/// <summary>
/// Reads the raw bits of a connection (ProjItemConnectionData, ConGroup state) off <see cref="State"/> and feeds them to <see cref="Evaluate"/>.
/// </summary>
public static class ConnectionTreeStatusResolver
{
	public static ConnectionTreeStatusInfo Resolve(State state, ConnectionState connectionState)
	{
		var projItemConnectionData = connectionState.ProjItemConnectionData;
		var connectionRecord = projItemConnectionData?.ConnectionRecord;
		var connData = projItemConnectionData?.ConnectionData;
		// Loaded connection data takes precedence over the summary record. With neither present,
		// hasLoad is false.
		var hasLoad = connData != null ? connData.IsAnyActiveLoad() : connectionRecord?.HasLoad ?? false;
		// A null or empty OpCommands list counts as having no operations.
		var hasOperations = connData != null ? connData.OpCommands?.Any() == true : connectionRecord?.HasOperations ?? false;
		var isIdeaCon = connectionRecord?.IsIdeaConProject ?? false;

		bool isLoadAggregation = false;
		bool isMasterConnection = false;
		bool? isValidInGroup = null;
		if (state.ConnectionsState.TryGetConGroupState(connectionState, out ConGroupState conGroupState))
		{
			isLoadAggregation = conGroupState.IsLoadAggregation;
			// Values are taken from the master only when the project's source app is not SI_CON
			// and the group names a master.
			if (state.Project?.ProjectInfo?.SourceApp != SourceAppType.SI_CON && conGroupState.MasterConnectionId.HasValue)
			{
				if (state.ConnectionsState.States.TryGetValue(conGroupState.MasterConnectionId.Value, out ConnectionState masterState))
				{
					// The master connection keeps its own flags. Only the other members of the
					// group take values from it.
					isMasterConnection = connectionState.Id == conGroupState.MasterConnectionId.Value;
					var masterRecord = masterState.ProjItemConnectionData?.ConnectionRecord;
					if (!isMasterConnection && masterRecord != null)
					{
						// Operations always come from the master. Load also comes from the master,
						// except in load aggregation groups.
						hasOperations = masterRecord.HasOperations;
						if (!conGroupState.IsLoadAggregation)
						{
							hasLoad = masterRecord.HasLoad;
						}
						else if (!isIdeaCon)
						{
							// Load aggregation groups: use the load case count of this point in the master's same-design group.
							var loadCases = conGroupState.ConGroupRecord?.SameDesignGroups?
								.FirstOrDefault(x => x.RefConPointId == masterRecord.ConId)?
								.ConnectionLoading?.FirstOrDefault(x => x.ConnectionPointId == connectionState.Id);
							// If no loading entry matches, hasLoad keeps the value from the
							// connection's own data. A LoadCaseCount of 0 gives false.
							if (loadCases != null)
							{
								hasLoad = loadCases.LoadCaseCount > 0;
							}
						}
					}
				}
			}

			// Group validity is read whenever a group exists, including in SI_CON projects.
			isValidInGroup = ConnectionsStateHelper.IsValidInGroup(state.ConnectionsState, connectionState);
		}

		return new ConnectionTreeStatusInfo
		{
			CalculationStatus = connectionState.CalculationStatus,
			IsValidInGroup = isValidInGroup,
			HasOperations = hasOperations,
			HasLoad = hasLoad,
			HasResults = connectionRecord?.HasResults ?? false,
			Check = connectionRecord?.Check ?? false,
			ChangesInSM = connectionRecord?.ChangesInSM ?? false,
			IsLoadAggregationOn = isLoadAggregation,
			IsMasterConnection = isMasterConnection,
			IsIdeaConProject = isIdeaCon,
		};
	}

	/// <summary>
	/// Maps calculation status, group validity, designer bits and check state to the <see cref="ConnectionTreeStatus"/> shown in clients.
	/// Priority: Enqueued → Calculating → Invalid in group → NoLoad / NotDesigned / Designed / Failed / Passed.
	/// </summary>
	public static ConnectionTreeStatus Evaluate(CalculationStatus calculationStatus, bool isValidInGroup, bool hasOperations, bool hasLoad, bool changesInSM, bool passesCheck, bool isLoadAggregationOn, bool hasResults)
	{
		if (calculationStatus == CalculationStatus.Enqueued)
		{
			return ConnectionTreeStatus.Enqueued;
		}

		// Enqueued has already returned above, so an enqueued connection never reports
		// Calculating.
		if (calculationStatus.IsCurrentlyRunning(true))
		{
			return ConnectionTreeStatus.Calculating;
		}

		if (!isValidInGroup)
		{
			return ConnectionTreeStatus.InvalidInGroup;
		}

		// For example, an aggregation group member with operations, no load and no SM changes
		// shows NoLoad instead of NotDesigned.
		if (hasOperations && !changesInSM && !hasLoad && isLoadAggregationOn)
		{
			return ConnectionTreeStatus.NoLoad;
		}

		if (!hasOperations || !hasLoad)
		{
			return ConnectionTreeStatus.NotDesigned;
		}

		// Operations and load are both present here. Pending SM changes or missing results mean
		// the check outcome is not yet available.
		if (changesInSM || !hasResults)
		{
			return ConnectionTreeStatus.Designed;
		}

		if (!passesCheck)
		{
			return ConnectionTreeStatus.Failed;
		}

		return ConnectionTreeStatus.Passed;
	}
}
