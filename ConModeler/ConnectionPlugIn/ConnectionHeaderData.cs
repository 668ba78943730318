namespace ConModeler.ConnectionPlugIn
{
	/// <summary>
	/// The header of a connection: how it is analysed (<see cref="AnalysisCheckType"/>).
	/// </summary>
	public class ConnectionHeaderData
	{
		/// <summary>How the connection is analysed and checked.</summary>
		public enum AnalysisCheckType
		{
			/// <summary>Stress and strain analysis with all checks.</summary>
			All,

			/// <summary>Stiffness analysis of a member.</summary>
			Stiffness,

			/// <summary>Capacity: the loads are raised to the resistance.</summary>
			Capacity,

			/// <summary>Geometry only, no analysis.</summary>
			NoAnalysis,

			/// <summary>Bearing table of a member.</summary>
			BearingTable,

			/// <summary>Fatigue checks.</summary>
			Fatique,

			/// <summary>Fire resistance checks.</summary>
			FireResistance,

			/// <summary>Simplified checks of the connection.</summary>
			Simplified,

			/// <summary>Analysis of the loads given as arbitrary forces (not in equilibrium).</summary>
			ArbitraryForces,

			/// <summary>Analysis of one member's joint (the member's checks only).</summary>
			MEMBER,

			/// <summary>Checks of the member sections only.</summary>
			SECTIONS,

			/// <summary>Fatigue checks (the corrected name of <see cref="Fatique"/>).</summary>
			Fatigue = Fatique,

			/// <summary>Fatigue checks (the report's name of <see cref="Fatique"/>).</summary>
			FatigueAnalysis = Fatique,
		}

		/// <summary>How the connection is analysed.</summary>
		public AnalysisCheckType AnalysisType { get; set; }

		/// <summary>The connection's id in its project (<c>ConnHeaderData.ConnectionID</c>).</summary>
		public System.Guid ConnectionID { get; set; }

		public string Name { get; set; }

		public string Description { get; set; }

		/// <summary>The design code the connection is checked by.</summary>
		public SyneLin.WsLibCssService.CodeType DesignCode { get; set; }

		/// <summary>The analysis the connection is checked by, as the project stores it (<see cref="AnalysisType"/>).</summary>
		public AnalysisCheckType AnalysisCheck { get => AnalysisType; set => AnalysisType = value; }

		/// <summary>The edition of the design code (and its national annex) the connection is checked by.</summary>
		public CI.StructModel.CodeEditions.ICodeEditionData CodeEditionData { get; set; }

		/// <summary>The id of the node of the structural model the connection stands in.</summary>
		public int NodeId { get; set; }
	}
}
