using PrideZa.PropertyGrid.Common;
using System;

namespace PrideZa.PropertyGrid.Toolkit.ConditionalLabelTooltip
{
	/// <summary>
	/// Payload for <see cref="ConditionalLabelTooltipParameters.ConditionalTooltipProperty" />.
	/// </summary>
	public sealed class ConditionalLabelTooltipPropertyPayload
	{
		/// <summary>
		/// Target property, i.e. the property that has this payload has a custom label tooltip depending on this target.
		/// </summary>
		public Property Target { get; }

		/// <summary>
		/// Predicate for evaluating the target value.
		/// </summary>
		public Func<PropertyValue, bool> Predicate { get; }

		/// <summary>
		/// The actual tooltip to set when the predicate is satisfied.
		/// </summary>
		public string Tooltip { get; }

		/// <summary>
		/// The default tooltip to set when the predicate is not satisfied.
		/// </summary>
		/// <remarks>If <see langword="null"/>, the default tooltip of other properties is not changed.</remarks>
		public string DefaultTooltip { get; }

		/// <summary>
		/// Initializes a new instance of <see cref="ConditionalLabelTooltipPropertyPayload" />.
		/// </summary>
		/// <param name="target">Target property.</param>
		/// <param name="predicate">Predicate for evaluating the target value.</param>
		/// <param name="tooltip">The actual tooltip to set when the predicate is satisfied.</param>
		/// <param name="defaultTooltip">The default tooltip to set when the predicate is not satisfied. If <see langword="null"/>, the default tooltip of other properties is not changed, i.e. works the same as <see cref="PropertyConfigurationExtension.WithConditionalLabelTooltip{TType, TTargetType}(PropertyConfiguration{TType}, PropertyConfiguration{TTargetType}, string, string, System.Func{TTargetType, bool})" /> until the predicate is satisfied.</param>
		public ConditionalLabelTooltipPropertyPayload(Property target, Func<PropertyValue, bool> predicate, string tooltip, string defaultTooltip)
		{
			// The mutator looks this property up among the context properties; if it is absent,
			// the payload has no effect.
			Target = target;
			// Receives the target's complete value, which may hold one value per edited object.
			Predicate = predicate;
			// Written when the predicate returns true.
			Tooltip = tooltip;
			// Null means the mutator sets back the configured tooltip when the predicate is false.
			DefaultTooltip = defaultTooltip;
		}
	}
}
