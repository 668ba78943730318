using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.Toolkit.ConditionalLabelTooltip
{
	/// <summary>
	/// Parameters to control changing the tooltip on the label of this and other properties presented in the property grid.
	/// </summary>
	/// <remarks>
	/// Add <see cref="ConditionalLabelTooltipParameters.ConditionalTooltipProperty" /> to change a tooltip depending on values or other properties presented in property grid. 
	/// Add <see cref="ConditionalLabelTooltipParameters.ConditionalTooltipObject" /> to change a tooltip depending on a value.
	/// Need to call <see cref="ConditionalLabelTooltipPropertyMutator" /> and <see cref="ConditionalLabelTooltipObjectMutator" />, 
	/// otherwise will not have any effect, since it is the mutators that evaluate the predicates and change the tooltip.
	/// 
	/// Recommended to use via extension methods <see cref="PropertyConfigurationExtension.WithConditionalLabelTooltip{TType, TTargetType}(PropertyConfiguration{TType}, PropertyConfiguration{TTargetType}, string, string, System.Func{TTargetType, bool})" />.
	/// </remarks>
	public static class ConditionalLabelTooltipParameters
	{
		/// <summary>
		/// Payload for changing the tooltip of label of this property.
		/// </summary>
		public static readonly Parameter<ConditionalLabelTooltipPropertyPayload> ConditionalTooltipProperty = new Parameter<ConditionalLabelTooltipPropertyPayload>($"conditionallabeltooltip_property");

		/// <summary>
		/// Payload for changing the tooltip of label of other properties of an object of a type.
		/// </summary>
		public static readonly Parameter<ConditionalLabelTooltipObjectPayload> ConditionalTooltipObject = new Parameter<ConditionalLabelTooltipObjectPayload>($"conditionallabeltooltip_object");

		/// <summary>
		/// The label tooltip the property was configured with, kept by the mutators to set back when the predicate is not satisfied and there is no default tooltip.
		/// </summary>
		internal static readonly Parameter<object> ConfiguredTooltip = new Parameter<object>($"conditionallabeltooltip_configured");
	}
}
