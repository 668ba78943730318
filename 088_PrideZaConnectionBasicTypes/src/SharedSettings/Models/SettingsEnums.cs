namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
	/// <summary>The loading of preloaded bolts in a slip-resistant joint (SP 16.13330, table 42).</summary>
	public enum PreloadedBoltsLoadTypeSNIP
	{
		StaticLoad = 0,
		DynamicLoad = 1,
	}

	/// <summary>The service factor γb of a friction joint (SP 16.13330, 14.3.3).</summary>
	public enum FrictionJointServiceFactorSNIP
	{
		/// <summary>γb found by the program from the number of bolts.</summary>
		Default = 0,
		OnePointZero = 1,
		ZeroPointNine = 2,
		ZeroPointEight = 3,
	}

	/// <summary>The seismic moment frame system (AISC 341).</summary>
	public enum MomentFrameSystem
	{
		/// <summary>Special moment frame.</summary>
		SMF = 0,

		/// <summary>Intermediate moment frame.</summary>
		IMF = 1,
	}

	/// <summary>The prequalified moment connection (AISC 358).</summary>
	public enum PrequalifiedConnectionType
	{
		/// <summary>Reduced beam section.</summary>
		RBS = 0,

		/// <summary>Bolted unstiffened extended end plate, four bolts.</summary>
		BUEEP4E,

		/// <summary>Bolted stiffened extended end plate, four bolts.</summary>
		BSEEP4ES,

		/// <summary>Bolted stiffened extended end plate, eight bolts.</summary>
		BSEEP8ES,

		/// <summary>Bolted flange plate.</summary>
		BFP,

		/// <summary>Welded unreinforced flange, welded web.</summary>
		WUFW,

		/// <summary>Double-tee.</summary>
		DoubleTee,
	}
}
