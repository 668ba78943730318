/*
 * Answers whether the scope provider's active item scope is the project item; the change event
 * fires only when NotifyChanged is called, as nothing here watches the provider.
 */
namespace PrideZa.Connections.PresentationLogic.Services.EntryMode
{
	using System;

	using PrideZa.ConnectionChecks.EntryMode;

	using PrideZa.Common.Entitlements;

	public sealed class EntryModeEntitlementScope : IEntitlementScope
	{
		/// <summary>
		/// Queried afresh on every read of the scope, so the answer follows the provider without
		/// caching.
		/// </summary>
		private readonly IEntryModeScopeProvider entryModeScopeProvider;

		public EntryModeEntitlementScope(IEntryModeScopeProvider entryModeScopeProvider)
		{
			this.entryModeScopeProvider = entryModeScopeProvider;
		}

		/// <inheritdoc/>
		public event EventHandler? IsWithinEntryScopeChanged;

		/// <inheritdoc/>
		public bool IsWithinEntryScope => this.entryModeScopeProvider.ActiveItemScope == EntryModeScope.ProjectItem;

		/// <summary>
		/// Raises the change event, telling the consumers to re-read the capabilities.
		/// </summary>
		public void NotifyChanged() => this.IsWithinEntryScopeChanged?.Invoke(this, EventArgs.Empty);
	}
}
