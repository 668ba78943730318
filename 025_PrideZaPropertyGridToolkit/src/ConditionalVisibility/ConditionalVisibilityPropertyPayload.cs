using PrideZa.PropertyGrid.Common;
using System;

namespace PrideZa.PropertyGrid.Toolkit.ConditionalVisibility
{
	/// <summary>
	/// Payload for <see cref="ConditionalVisibilityParameters.ConditionalVisibilityProperty" />.
	/// </summary>
	public sealed class ConditionalVisibilityPropertyPayload
    {
		/// <summary>
		/// Target property, i.e. the property that has this payload is hidden/shown based on a value of this target.
		/// </summary>
		public Property Target { get; }

		/// <summary>
		/// Predicate for evaluating the target value.
		/// </summary>
		public Func<PropertyValue, bool> Predicate { get; }

		/// <summary>
		/// Initializes a new instance of <see cref="ConditionalVisibilityPropertyPayload" />.
		/// </summary>
		/// <param name="target">Target property.</param>
		/// <param name="predicate">Predicate for evaluating the target value.</param>
		public ConditionalVisibilityPropertyPayload(Property target, Func<PropertyValue, bool> predicate)
		{
			// The mutator looks this property up among the context properties; if it is absent,
			// the payload has no effect.
			Target = target;
			// Receives the target's complete value, not a single typed value, so it must handle
			// several values at once.
			Predicate = predicate;
		}
	}
}
