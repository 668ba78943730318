/*
 * Permits changing the analysis type only when the app capabilities apply no entry restrictions to
 * the user interface, checked on every read.
 */
namespace PrideZa.Connections.PresentationLogic.Services.EntryMode
{
	using PrideZa.Connections.AppProfile;

	public sealed class EntryModeAnalysisTypeChange : IAnalysisTypeChange
	{
		private readonly IConnectionAppCapabilities capabilities;

		public EntryModeAnalysisTypeChange(IConnectionAppCapabilities capabilities)
		{
			this.capabilities = capabilities;
		}

		public bool IsAllowed => !this.capabilities.AppliesEntryUiRestrictions;
	}
}
