namespace PrideZa.PropertyGrid.Common
{
	/// <summary>
	/// The parameters the grid itself reads: label, tooltips, editability and visibility.
	/// </summary>
	public static class PropertyParameter
	{
		public static readonly Parameter<string> DisplayName = new Parameter<string>("display_name");

		public static readonly Parameter<object> LabelTooltip = new Parameter<object>("label_tooltip");

		public static readonly Parameter<object> ControlTooltip = new Parameter<object>("control_tooltip");

		public static readonly Parameter<bool> IsReadOnly = new Parameter<bool>("is_readonly");

		/// <summary>
		/// When true the property stays editable whatever IsReadOnly says.
		/// </summary>
		public static readonly Parameter<bool> NeverReadOnly = new Parameter<bool>("never_readonly");

		public static readonly Parameter<PGVisibility> Visibility = new Parameter<PGVisibility>("visibility");

		/// <summary>
		/// Id UI automation finds the property's control by.
		/// </summary>
		public static readonly Parameter<string> AutomationId = new Parameter<string>("automation_id");
	}

	/// <summary>
	/// Visibility of a property in the grid.
	/// </summary>
	public enum PGVisibility
	{
		Visible,
		Hidden,
		Collapsed,
	}

	public static class PGVisibilityHelper
	{
		public const PGVisibility Visible = PGVisibility.Visible;

		public static bool IsVisible(PGVisibility visibility) => visibility == PGVisibility.Visible;

		/// <summary>
		/// Sets the visibility whatever it was before: <paramref name="isVisible"/> true shows the
		/// property, false collapses it.
		/// </summary>
		public static PGVisibility ChangeByForce(this PGVisibility visibility, bool isVisible)
		{
			return isVisible ? PGVisibility.Visible : PGVisibility.Collapsed;
		}
	}
}
