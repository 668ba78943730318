using PrideZa.PropertyGrid.Common;
using System;

namespace PrideZa.PropertyGrid.Toolkit.ConditionalLabelTooltip
{
	/// <summary>
	/// Payload for <see cref="ConditionalLabelTooltipParameters.ConditionalTooltipObject" />.
	/// </summary>
	public sealed class ConditionalLabelTooltipObjectPayload
	{
		/// <summary>
		/// Target for which is the payload loaded, i.e. the property that has this payload has a custom label tooltip depending on this target.
		/// </summary>
		public Type Target { get; }

		/// <summary>
		/// Predicate for evaluating the target object.
		/// </summary>
		public Func<object, bool> Predicate { get; }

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
		/// Initializes a new instance of <see cref="ConditionalLabelTooltipObjectPayload" />.
		/// </summary>
		/// <param name="target">Target property.</param>
		/// <param name="predicate">Predicate for evaluating the target value.</param>
		/// <param name="tooltip">The actual tooltip to set when the predicate is satisfied.</param>
		/// <param name="defaultTooltip">The default tooltip to set when the predicate is not satisfied. If <see langword="null"/>, the default tooltip of other properties is not changed, i.e. works the same as <see cref="PropertyConfigurationExtension.WithLabelTooltip{TType}(PropertyConfiguration{TType}, string)" /> until the predicate is satisfied.</param>
		public ConditionalLabelTooltipObjectPayload(Type target, Func<object, bool> predicate, string tooltip, string defaultTooltip)
		{
			// Compared via IsInstanceOfType, so instances of subclasses count as targets.
			Target = target;
			// Called once per edited object of the target type; the custom tooltip needs every
			// call to return true.
			Predicate = predicate;
			// Used only when the predicate holds for all matching objects, including when there
			// are none.
			Tooltip = tooltip;
			// When this is null, the mutators set back the tooltip the property was configured with.
			DefaultTooltip = defaultTooltip;
		}
	}
}
