using System.Globalization;

namespace PrideZa.TeklaStructures.Plugin
{
	/// <summary>
	/// What the plugin was launched with - a Model Coordinator launch rather than the Checkbot wizard question.
	/// </summary>
	internal sealed class TeklaLaunchArguments
	{
		private TeklaLaunchArguments(int? teklaPid, string modelCoordinatorId, bool isModelCoordinatorWorkflow)
		{
			TeklaPid = teklaPid;
			ModelCoordinatorId = modelCoordinatorId;
			IsModelCoordinatorWorkflow = isModelCoordinatorWorkflow;
		}

		public int? TeklaPid { get; }

		public string ModelCoordinatorId { get; }

		/// <summary>
		/// The plugin was launched for the Model Coordinator workflow.
		/// </summary>
		public bool IsModelCoordinatorWorkflow { get; }

		public static TeklaLaunchArguments Parse(string[] args)
		{
			// Only an exact, case-sensitive "MC" counts. "MC 1234" gives pid 1234 and no id. A
			// non-numeric pid throws FormatException.
			bool isMc = args.Length != 0 && args[0] == "MC";
			return new TeklaLaunchArguments(
				(isMc && args.Length > 1) ? (int?)int.Parse(args[1], CultureInfo.InvariantCulture) : null,
				isMc && args.Length > 2 ? args[2] : null,
				isMc);
		}
	}
}
