namespace PrideZa.ConnectionSharedSettings.UI.Helpers
{
	/// <summary>
	/// Whether the settings forms show the optional items a host may leave out, such as the US
	/// seismic prequalification section. The host sets <see cref="Visible"/> at start; the items
	/// are shown unless it turns them off.
	/// </summary>
	public static class ProjectSettingsItems
	{
		public static bool Visible { get; set; } = true;

		public static bool ShowItem() => Visible;
	}
}
