namespace SyneLin.WsBase
{
	/// <summary>The application the workspace runs as.</summary>
	public static class ApplicationBase
	{
		/// <summary>The name of the sub-application the host started ("smember" for the steel member application).</summary>
		public static string SubApp { get; set; }
	}
}
