namespace PrideZa.PropertyGrid.UnitTools
{
	/// <summary>
	/// Extensions for <see cref="IPropertyGrid"/>, that are relevant only when <see cref="PrideZa.PropertyGrid.UnitTools"/>
	/// project is included
	/// </summary>
	public static class PropertyGridSettingsExtensions
	{
		/// <summary>
		/// Raise all relevant <see cref="IPropertyGrid"/> signals to recalculate all property mutators for all properties derived from
		/// <see cref="PrideZa.SharedSettings"/>
		/// </summary>
		/// <param name="grid"></param>
		public static void RefreshSettings(this IPropertyGrid grid)
		{
			// This literal and WeldSettingsMutator.Signal must match the names the mutators listen
			// for. Otherwise this refresh reaches nothing.
			grid.RaiseSignal(@"units_changed");
			grid.RaiseSignal(WeldSettingsMutator.Signal);
		}
	}
}
