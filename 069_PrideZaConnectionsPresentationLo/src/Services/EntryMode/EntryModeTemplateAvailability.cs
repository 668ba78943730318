/*
 * Filters templates by id against the app capabilities, which are read afresh on each call.
 */
namespace PrideZa.Connections.PresentationLogic.Services.EntryMode
{
	using System;

	using PrideZa.Connections.AppProfile;
	using PrideZa.ConDesignProposer.Common;

	public sealed class EntryModeTemplateAvailability : ITemplateAvailability
	{
		private readonly IConnectionAppCapabilities capabilities;

		public EntryModeTemplateAvailability(IConnectionAppCapabilities capabilities)
		{
			this.capabilities = capabilities;
		}

		/// <summary>
		/// Without entry restrictions every id passes; with them, only ids listed among the entry
		/// template ids pass.
		/// </summary>
		public bool IsAvailable(Guid templateId) => !this.capabilities.AppliesEntryUiRestrictions ||
			this.capabilities.EntryTemplateIds.Contains(templateId);
	}
}
