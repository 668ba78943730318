using CI.Common.CheckMember;
using CI.StructModel.Structure;
using PrideZa.ConnectionDataStore.Model;
using PrideZa.CoreData;
using PrideZa.Modules;
using PrideZa.Store.States;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.Store.States
{
	/// <summary>
	/// Helper methods for working with <see cref="SubStructure"/>.
	/// </summary>
	public static class ConnectionsStateHelper
	{
		/// <summary>
		/// Gets the connections without membes.
		/// </summary>
		/// <param name="connections">The connections in structure model.</param>
		public static IList<IConnectionPoint> GetConnectionsWithoutMembers(IEnumerable<IConnectionPoint> connections)
		{
			// A null ConnectedMembers list and an empty one both count as a connection without
			// members.
			return connections.Where(connection => connection.ConnectedMembers == null || connection.ConnectedMembers.Count <= 0)
					.ToList();
		}

		/// <summary>
		/// Gets the analyzed members not connected when reports in range substructure in structure model.
		/// </summary>
		/// <param name="subStructure">The subStructure in structure model, <seealso cref="ISubStructure"/>.</param>
		public static IList<(IConnectionPoint connection, IDesignMember designMember)> GetAnalyzedMembersNotConnected(ISubStructure subStructure)
		{
			// A substructure without geometry gives an empty list. Each pair is a real member and
			// one of its sorted connections whose ConnectedMembers does not list that member by
			// Id.
			return (subStructure.Geometry?.RealMembers ?? new List<IDesignMemberInSubStructure>())
					.SelectMany(member => member.SortedConnections
							.Where(connection => !ListsMember(connection, member.DesignMember))
							.Select(connection => (connection, member.DesignMember)))
					.ToList();
		}

		/// <summary>
		/// Gets all connections which current member is connected to.
		/// </summary>
		/// <param name="subStructures">All subStructures in structure model, <seealso cref="ISubStructure"/>.</param>
		/// <param name="connection">The connectionpoint, <seealso cref="IConnectionPoint"/>.</param>
		public static IList<(ISubStructure subStructure, IDesignMember designMember)> GetAnalyzedMembersOn(IEnumerable<ISubStructure> subStructures, IConnectionPoint connection)
		{
			// Connections are matched by Id, not by reference. A substructure appears once for
			// every real member touching the connection.
			return subStructures.SelectMany(subStructure => (subStructure.Geometry?.RealMembers ?? new List<IDesignMemberInSubStructure>())
					.Where(member => member.SortedConnections.Any(sorted => sorted.Id == connection.Id))
					.Select(member => (subStructure, member.DesignMember)))
					.ToList();
		}

		private static bool ListsMember(IConnectionPoint connection, IDesignMember member)
		{
			// A null list means the member is not listed. A connected entry with a null
			// DesignMember never matches.
			IList<IConnectedMember> connectedMembers = connection.ConnectedMembers;
			if (connectedMembers == null)
			{
				return false;
			}

			return connectedMembers.Any(connected => connected.DesignMember?.Id == member.Id);
		}

		/// <summary>
		/// Determines whether the connection is valid in its group within the SI-CON context.
		/// </summary>
		public static bool? IsValidInGroup(ConnectionsState connectionsState, ConnectionState connectionState)
		{
			// Returns null when there is no group, no validation result or no entry for this
			// connection, so callers can tell unknown apart from invalid.
			if (connectionsState.TryGetConGroupState(connectionState, out ConGroupState conGroupState)
				&& conGroupState.ValidationState?.Result?.ConValidationResults != null
				&& conGroupState.ValidationState.Result.ConValidationResults.TryGetValue(connectionState.Id, out ConInGroupValidationResult conInGroupValidity))
			{
				return conInGroupValidity.State == ConGroupValidationStates.Valid;
			}

			return null;
		}

		/// <summary>
		/// Determines whether the specified connection group has any load according to the inheritance.
		/// If the connection is aggregation, checks master connection data otherwise current connection.
		/// </summary>
		public static bool HasLoad_UsingInheritanceFromMasterConn(State state, ConnectionState connectionState)
		{
			// Outside SI_CON, a child in a group without load aggregation takes its load from the
			// master. If the master Id is set but missing from States, the connection's own record
			// is used.
			if (state.Project.ProjectInfo.SourceApp != SourceAppType.SI_CON &&
				state.ConnectionsState.TryGetConGroupState(connectionState, out ConGroupState conGroupState)
				&& !conGroupState.IsLoadAggregation
				&& conGroupState.MasterConnectionId != null)
			{
				if (state.ConnectionsState.States.TryGetValue(conGroupState.MasterConnectionId.Value, out ConnectionState masterConnectionState))
				{
					return masterConnectionState.ProjItemConnectionData?.ConnectionRecord?.HasLoad == true;
				}
			}

			// If there is a record in GetAllConnectionsInfo, we use this data
			return connectionState.ProjItemConnectionData?.ConnectionRecord?.HasLoad == true;
		}

		/// <summary>
		/// Determines whether the specified connection group has any operations according to the inheritance.
		/// If the connection is aggregation, checks master connection data otherwise current connection.
		/// </summary>
		public static bool HasOperations_UsingInheritanceFromMasterConn(State state, ConnectionState connectionState)
		{
			// Unlike load, operations are inherited from the master even in load aggregation
			// groups.
			if (state.Project.ProjectInfo.SourceApp != SourceAppType.SI_CON &&
				state.ConnectionsState.TryGetConGroupState(connectionState, out ConGroupState conGroupState)
				&& conGroupState.MasterConnectionId != null)
			{
				if (state.ConnectionsState.States.TryGetValue(conGroupState.MasterConnectionId.Value, out ConnectionState masterConnectionState))
				{
					return masterConnectionState.ProjItemConnectionData?.ConnectionRecord?.HasOperations == true;
				}
			}

			// If there is a record in GetAllConnectionsInfo, we use this data
			return connectionState.ProjItemConnectionData?.ConnectionRecord?.HasOperations == true;
		}

		/// <summary>
		/// Tries to get the design group of the child connection.
		/// </summary>
		public static bool TryGetDesignGroupOfChild(State state, int connectionPointId, out ConGroupState conGroupState)
		{
			// The out value is set first because the short-circuit may skip TryGetGroupOfChild.
			conGroupState = null;
			return state.Project.ProjectInfo.SourceApp != SourceAppType.SI_CON &&
				   state.ConnectionsState.States.TryGetValue(connectionPointId, out ConnectionState connectionState) &&
				   TryGetGroupOfChild(state.ConnectionsState, connectionState, out conGroupState);
		}

		/// <summary>
		/// Tries to get the group of a child connection.
		/// </summary>
		private static bool TryGetGroupOfChild(ConnectionsState connectionsState, ConnectionState connectionState, out ConGroupState conGroupState)
		{
			bool foundGroup = connectionsState.TryGetConGroupState(connectionState, out ConGroupState foundConGroupState);
			// A connection counts as a child only when its group has a master and it is not that
			// master. The master itself returns false.
			if (foundGroup
				&& foundConGroupState.MasterConnectionId != null
				&& foundConGroupState.MasterConnectionId.Value != connectionState.Id)
			{
				conGroupState = foundConGroupState;
				return true;
			}

			conGroupState = null;
			return false;
		}

		/// <summary>
		/// Gets connections without any operations.
		/// </summary>
		public static IList<IConnectionPoint> GetUndesignedConnections(State state, ISubStructure subStructure)
		{
			// A substructure without connection points gives an empty list.
			if (subStructure.Geometry?.ConnectionPoints == null)
			{
				return [];
			}

			// Connection points with no entry in States count as undesigned.
			return subStructure.Geometry.ConnectionPoints
				.Where(cp => !state.ConnectionsState.States.TryGetValue(cp.Id, out var conState)
					  || !HasOperations_UsingInheritanceFromMasterConn(state, conState))
				.ToList();
		}

		/// <summary>
		/// Gets connections that are children in a design group and are not valid in it.
		/// </summary>
		public static IList<IConnectionPoint> GetConnectionsNotValidInGroup(State state, ISubStructure subStructure)
		{
			if (subStructure.Geometry?.ConnectionPoints == null)
			{
				return [];
			}

			return subStructure.Geometry.ConnectionPoints
				.Where(cp => TryGetDesignGroupOfChild(state, cp.Id, out _)
						&& IsValidInGroup(state.ConnectionsState, state.ConnectionsState.States[cp.Id]) == false)
				.ToList();
		}

		/// <summary>
		/// Determines whether the reset dialog should be shown for the given connection.
		/// Reset dialog shows if no parent is found and connection has operations (is designed).
		/// </summary>
		public static bool ShouldShowResetDialog(State state, ConnectionState connectionState)
		{
			// Only the connection's own record is checked here, never the master's.
			var hasOperations = connectionState.ProjItemConnectionData?.ConnectionRecord?.HasOperations ?? false;

			if (!hasOperations)
			{
				return false;
			}

			// Children in a group return false, so only masters and ungrouped designed connections
			// get true.
			if (TryGetGroupOfChild(state.ConnectionsState, connectionState, out _))
			{
				// if there is a group, then the connection is child in it. Show the old dialog.
				return false;
			}

			return true;
		}
	}
}
