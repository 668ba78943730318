namespace PrideZa.ConnectionBasicTypes.Check.Anchors
{
	/// <summary>
	/// The check of one anchor in one load case by a design code. Each code's calculator is set up
	/// with what its code needs and then runs all its checks into its result record.
	/// </summary>
	public interface IAnchorCalculator
	{
		/// <summary>Runs every check of the anchor and sets the record's utilisations and status.</summary>
		void ExecuteChecks();
	}

	/// <summary>
	/// An anchor check made of separate resistance checks, each writing its resistance and
	/// utilisation into the record. The anchorage type of the anchor (PrideZa.ConnectionCheck's
	/// AnchorageTypeFactory) picks which of them run and in what order.
	/// </summary>
	public interface IAnchorResistanceCalculator : IAnchorCalculator
	{
		/// <summary>Steel tension; a default calculation fills the resistance only.</summary>
		void BoltTensionResistanceCheck(bool defaultCalculation = false);

		void ConeTensionBreakoutResistanceCheck();

		void ConcretePullOutResistanceCheck();

		void ConcreteSideFaceBlowOutResistanceCheck();

		void AnchorBearingResistanceCheck();

		void AnchorShearResistanceCheck();

		/// <summary>Steel shear of an anchor loaded with a lever arm (grout layer under the plate).</summary>
		void AnchorShearResistanceCheckLeverArm();

		void ConcreteShearBreakOutResistanceCheck();

		void ConcreteShearPryOutResistanceCheck();

		void StandOffTensileCapacityCheck(bool defaultCalculation = false);

		void StandOffCompressionCapacity(bool defaultCalculation = false);

		void StandOffShearCapacityCheck();

		void StandOffBendingCapacityCheck();

		void InteractionTensionShearCheck();

		void InteractionTensionShearSteelCheck();

		void InteractionTensionShearConcreteCheck();
	}

	/// <summary>The anchor check by EN 1992-4 (with EN 1993-1-8 for the steel).</summary>
	public interface IAnchorCalculatorEN : IAnchorResistanceCalculator
	{
	}

	/// <summary>The anchor check by ACI 318, chapter 17, with AISC 360 for the steel.</summary>
	public interface IAnchorCalculatorAISC : IAnchorResistanceCalculator
	{
	}
}
