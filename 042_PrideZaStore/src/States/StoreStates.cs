using System.Collections.Generic;
using PrideZa.ConnectionDataStore.Model;
using PrideZa.CoreData;
using PrideZa.Modules;

namespace PrideZa.Store.States
{
	/// <summary>The application state of a connection project: the project and the state of its connections.</summary>
	public sealed class State
	{
		public Project Project { get; set; }

		public ConnectionsState ConnectionsState { get; set; } = new ConnectionsState();
	}

	/// <summary>The connections of the project by connection point id, and the design groups by id.</summary>
	public sealed class ConnectionsState
	{
		public Dictionary<int, ConnectionState> States { get; set; } = new Dictionary<int, ConnectionState>();

		public Dictionary<int, ConGroupState> ConGroups { get; set; } = new Dictionary<int, ConGroupState>();

		/// <summary>The design group the connection belongs to; false when it is in none or the group is unknown.</summary>
		public bool TryGetConGroupState(ConnectionState connectionState, out ConGroupState conGroupState)
		{
			conGroupState = null;
			return connectionState?.ConGroupId is int groupId && ConGroups.TryGetValue(groupId, out conGroupState);
		}
	}

	/// <summary>The state of one connection (connection point).</summary>
	public sealed class ConnectionState
	{
		public int Id { get; set; }

		/// <summary>The design group the connection belongs to, or null.</summary>
		public int? ConGroupId { get; set; }

		public CalculationStatus CalculationStatus { get; set; }

		public ProjItemConnectionData ProjItemConnectionData { get; set; }
	}

	/// <summary>The state of a design group: its master connection, load aggregation, record and validation.</summary>
	public sealed class ConGroupState
	{
		public int Id { get; set; }

		public int? MasterConnectionId { get; set; }

		public bool IsLoadAggregation { get; set; }

		public ConGroupRecord ConGroupRecord { get; set; }

		public ConGroupValidationState ValidationState { get; set; }
	}

	/// <summary>The last validation of a design group, or a null result while none has run.</summary>
	public sealed class ConGroupValidationState
	{
		public ConGroupValidationResult Result { get; set; }
	}

	/// <summary>The status of a connection shown in the project tree.</summary>
	public enum ConnectionTreeStatus
	{
		Enqueued,
		Calculating,
		InvalidInGroup,
		NoLoad,
		NotDesigned,
		Designed,
		Failed,
		Passed,
	}
}
