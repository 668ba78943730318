namespace PrideZa.CoreData
{
	/// <summary>The application a connection project comes from; SI_CON is the stand-alone connection application.</summary>
	public enum SourceAppType
	{
		Unknown,
		SI_CON,
		BIM,
	}

	/// <summary>Where a connection's calculation stands.</summary>
	public enum CalculationStatus
	{
		None,
		Enqueued,
		Preparing,
		Calculating,
		Calculated,
		Failed,
	}

	public static class CalculationStatusExtensions
	{
		/// <summary>True while the calculation runs; with <paramref name="includePreparing"/> also while it is being prepared.</summary>
		public static bool IsCurrentlyRunning(this CalculationStatus status, bool includePreparing)
			=> status == CalculationStatus.Calculating || (includePreparing && status == CalculationStatus.Preparing);
	}

	/// <summary>A connection project.</summary>
	public class Project
	{
		public ProjectInfo ProjectInfo { get; set; }
	}

	/// <summary>The header of a connection project.</summary>
	public class ProjectInfo
	{
		public SourceAppType SourceApp { get; set; }
	}
}
