/*
 * Permits choosing template members only when the app capabilities apply no entry restrictions to
 * the user interface, checked on each read.
 */
namespace PrideZa.Connections.PresentationLogic.Services.EntryMode
{
	using PrideZa.Connections.AppProfile;
	using PrideZa.ConDesignProposer.Common;

	public sealed class EntryModeTemplateMembersChoice : ITemplateMembersChoice
	{
		private readonly IConnectionAppCapabilities capabilities;

		public EntryModeTemplateMembersChoice(IConnectionAppCapabilities capabilities)
		{
			this.capabilities = capabilities;
		}

		public bool IsAllowed => !this.capabilities.AppliesEntryUiRestrictions;
	}
}
