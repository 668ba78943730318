using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.Toolkit.ConditionalVisibility
{
	/// <summary>
	/// Parameters to control showing and hiding other properties and objects presented in the property grid.
	/// </summary>
	/// <remarks>
	/// Add <see cref="ConditionalVisibilityParameters.ConditionalVisibilityProperty" /> to hide or show a label (and value) of a property depending on values or other properties presented in property grid. 
	/// Add <see cref="ConditionalVisibilityParameters.ConditionalVisibilityObject" /> to hide or show all properies of an object presented in the property grid depending on a value.
	/// Add <see cref="ConditionalVisibilityParameters.ConditionalVisibilityWhenAllObject" /> to hide or show all properies of an object presented in the property grid depending on a value of multiple instances.
	/// Need to call <see cref="ConditionalVisibilityPropertyMutator" /> and <see cref="ConditionalVisibilityWhenAllObjectMutator" />, 
	/// otherwise will not have any effect, since it is the mutators that evaluate the predicates and change visibility.
	/// 
	/// Recommended to use via extension methods <see cref="PropertyConfigurationExtension.MakeHiddenWhen" />.
	/// </remarks>
	public static class ConditionalVisibilityParameters
	{
		/// <summary>
		/// Payload for hiding or showing another property.
		/// </summary>
		public static readonly Parameter<ConditionalVisibilityPropertyPayload> ConditionalVisibilityProperty = new Parameter<ConditionalVisibilityPropertyPayload>($"conditionalvisibility_property");

		/// <summary>
		/// Payload for hiding or showing other properties of an object of a type.
		/// </summary>
		public static readonly Parameter<ConditionalVisibilityObjectPayload> ConditionalVisibilityObject = new Parameter<ConditionalVisibilityObjectPayload>($"conditionalvisibility_object");

		/// <summary>
		/// Payload for hiding or showing other properties of an object when there are multiple instances presented in the property grid.
		/// </summary>
		public static readonly Parameter<ConditionalVisibilityObjectPayload> ConditionalVisibilityWhenAllObject = new Parameter<ConditionalVisibilityObjectPayload>($"conditionalvisibilitywhenall_object");
	}
}
