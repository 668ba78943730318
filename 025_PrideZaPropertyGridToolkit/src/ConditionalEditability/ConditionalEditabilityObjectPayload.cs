using System;

namespace PrideZa.PropertyGrid.Toolkit.ConditionalEditability
{
	/// <summary>
	/// Payload for <see cref="ConditionalEditabilityParameters.ConditionalEditabilityObject" />.
	/// </summary>
	public sealed class ConditionalEditabilityObjectPayload
	{
		/// <summary>
		/// Target for which is the payload loaded, i.e. the property that has this payload is set to read-only mode depending on this target.
		/// </summary>
		public Type Target { get; }

		/// <summary>
		/// Predicate for evaluating the target object.
		/// </summary>
		public Func<object, bool> Predicate { get; }

		/// <summary>
		/// Initializes a new instance of <see cref="ConditionalEditabilityObjectPayload" />.
		/// </summary>
		/// <param name="target">Target property.</param>
		/// <param name="predicate">Predicate for evaluating the target value.</param>
		public ConditionalEditabilityObjectPayload(Type target, Func<object, bool> predicate)
		{
			// Compared via IsInstanceOfType, so instances of subclasses count as targets.
			Target = target;
			// Read-only results only if this returns true for every matching object.
			Predicate = predicate;
		}
	}
}
