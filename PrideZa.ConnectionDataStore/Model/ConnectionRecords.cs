using System.Collections.Generic;

namespace PrideZa.ConnectionDataStore.Model
{
	/// <summary>The stored summary of one connection: whether it has load, operations and results, and whether its check passes.</summary>
	public class ConnectionRecord
	{
		public int ConId { get; set; }
		public bool HasLoad { get; set; }
		public bool HasOperations { get; set; }
		public bool HasResults { get; set; }
		public bool Check { get; set; }
		public bool ChangesInSM { get; set; }
		public bool IsIdeaConProject { get; set; }
	}

	/// <summary>The stored record of a design group: its groups of connections that share one design.</summary>
	public class ConGroupRecord
	{
		public List<SameDesignGroup> SameDesignGroups { get; set; } = new List<SameDesignGroup>();
	}

	/// <summary>Connections designed like the reference connection point, with the loading of each.</summary>
	public class SameDesignGroup
	{
		public int RefConPointId { get; set; }
		public List<ConnectionLoading> ConnectionLoading { get; set; } = new List<ConnectionLoading>();
	}

	public class ConnectionLoading
	{
		public int ConnectionPointId { get; set; }
		public int LoadCaseCount { get; set; }
	}

	public enum ConGroupValidationStates
	{
		Valid,
		Invalid,
	}

	/// <summary>Whether one connection fits the design of its group.</summary>
	public class ConInGroupValidationResult
	{
		public ConGroupValidationStates State { get; set; }
	}

	/// <summary>The validation of a design group, per connection point id.</summary>
	public class ConGroupValidationResult
	{
		public Dictionary<int, ConInGroupValidationResult> ConValidationResults { get; set; }
	}
}
