namespace PrideZa.ConnectionChecks.EntryMode
{
	/// <summary>The scope of the item active in the application, as the entry-mode entitlement scope reads it.</summary>
	public enum EntryModeScope
	{
		/// <summary>An item of a project: entry-mode entitlements apply to it.</summary>
		ProjectItem
	}
}
