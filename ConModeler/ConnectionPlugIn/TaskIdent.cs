namespace ConModeler.ConnectionPlugIn
{
	/// <summary>The task (view) of the connection application a drawing is made for.</summary>
	public enum TaskIdent
	{
		/// <summary>The design scene.</summary>
		Scene,

		/// <summary>An operation open for editing.</summary>
		MainOperation,

		/// <summary>The analysis of the design.</summary>
		DesignAnalysis,

		/// <summary>The preview before the connection is started.</summary>
		PreviewStart,
	}
}
