namespace PrideZa.ConnectionBasicTypes.Models
{
	/// <summary>One failure mode of an Elteza anchor design, as the service reports it.</summary>
	public sealed class EltezaFailureMode
	{
		public double Value { get; init; }

		/// <summary>The utilisation in percent, when the service gives one.</summary>
		public double? Percentage { get; init; }

		public bool ValueError { get; init; }

		public bool TextError { get; init; }
	}

	/// <summary>The failure-mode groups of an Elteza anchor design; a group the service did not send is null.</summary>
	public sealed class EltezaFailureModes
	{
		public EltezaFailureModesTension Tension { get; init; }

		public EltezaFailureModesShear Shear { get; init; }

		public EltezaFailureModesCombination Combination { get; init; }
	}

	public sealed class EltezaFailureModesTension
	{
		public EltezaFailureMode Pullout { get; init; }
		public EltezaFailureMode PulloutBond { get; init; }
		public EltezaFailureMode Splitting { get; init; }
		public EltezaFailureMode Decisive { get; init; }
		public EltezaFailureMode Steel { get; init; }
		public EltezaFailureMode ConcreteBreakout { get; init; }
	}

	public sealed class EltezaFailureModesShear
	{
		public EltezaFailureMode Steel { get; init; }
		public EltezaFailureMode ConcreteEdgeBreakout { get; init; }
		public EltezaFailureMode Pryout { get; init; }
		public EltezaFailureMode Decisive { get; init; }
	}

	public sealed class EltezaFailureModesCombination
	{
		public EltezaFailureMode Concrete { get; init; }
		public EltezaFailureMode Steel { get; init; }
		public EltezaFailureMode Decisive { get; init; }
	}

	/// <summary>How restoring a saved anchor selection on a connection's Elteza design went.</summary>
	public enum EltezaRestoreStatus
	{
		None,
		Failed,
		ScopeOutside,
	}

	/// <summary>The anchor results of one connection's Elteza design, for the checks and the report.</summary>
	public sealed class EltezaAnchorResults
	{
		/// <summary>The failure modes of the last calculation, or null when the service sent none.</summary>
		public EltezaFailureModes FailureModes { get; init; }

		public EltezaRestoreStatus RestoreStatus { get; init; }

		/// <summary>The messages of the scope checks that mark a calculation error, one per line; null when there are none.</summary>
		public string ErrorScopeCheckMessage { get; init; }
	}
}
