namespace PrideZa.Elteza.ConnectionsClient.Dtos
{
	/// <summary>
	/// Represents one failure mode with value characteristics.
	/// </summary>
	internal class FailureModeDto
	{
		public bool TextError { get; set; }

		/// <summary>
		/// Percentage is nullable, but Value is not. A missing Value reads as 0, which looks the
		/// same as a real zero.
		/// </summary>
		public double? Percentage { get; set; }

		public double Value { get; set; }

		public bool ValueError { get; set; }
	}

	/// <summary>
	/// Represents combination of failure modes for a group (tension or shear).
	/// </summary>
	internal class FailureModesCombinationDto
	{
		/// <summary>
		/// These members have non-nullable types but no default, so any mode absent from the
		/// response is null.
		/// </summary>
		public FailureModeDto Concrete { get; set; }

		public FailureModeDto Steel { get; set; }

		public FailureModeDto Decisive { get; set; }
	}

	/// <summary>
	/// Each group stays null when the response omits it. Combination has its own Concrete, Steel
	/// and Decisive entries.
	/// </summary>
	internal class FailureModesDto
	{
		public FailureModesTensionDto Tension { get; set; }

		public FailureModesShearDto Shear { get; set; }

		public FailureModesCombinationDto Combination { get; set; }
	}

	/// <summary>
	/// Represents failure modes for shear.
	/// The failure modes should be calculated according to the design (EN/TR/EU/MO/...).
	/// </summary>
	internal class FailureModesShearDto
	{
		public FailureModeDto Steel { get; set; }

		public FailureModeDto ConcreteEdgeBreakout { get; set; }

		public FailureModeDto Pryout { get; set; }

		public FailureModeDto Decisive { get; set; }
	}

	/// <summary>
	/// Represents failure modes for tension.
	/// The failure modes should be calculated according to the design (EN/TR/EU/MO/...).
	/// </summary>
	internal class FailureModesTensionDto
	{
		public FailureModeDto Pullout { get; set; }

		public FailureModeDto PulloutBond { get; set; }

		public FailureModeDto Splitting { get; set; }

		public FailureModeDto Decisive { get; set; }

		public FailureModeDto Steel { get; set; }

		public FailureModeDto ConcreteBreakout { get; set; }
	}
}
