/*
 * Immutable pairing of an object type and a per-object read-only test. The object mutators keep
 * only the context objects for which Target.IsInstanceOfType is true and call Predicate on each of
 * them, so Predicate sees instances of Target or of types derived from it.
 */
using System;

namespace PrideZa.PropertyGrid.Toolkit.ConditionalEditability
{
	/// <summary>
	/// Payload for <see cref="ConditionalEditabilityParameters.ConditionalEditabilityObject" />.
	/// Value of <see cref="ConditionalEditabilityParameters.ConditionalEditabilityObject"/> — maps a target object type
	/// to the edit predicate applied to the matching objects held in the <see cref="PropertyGrid.Common.IPropertyServiceContext.Objects"/>.
	/// </summary>
	public sealed class ConditionalEditabilityObjectPayload
	{
		/// <summary>
		/// Target for which is the payload loaded, i.e. the property that has this payload is set to read-only mode depending on this target.
		/// The type of the target objects in the <see cref="PropertyGrid.Common.IPropertyServiceContext.Objects"/>
		/// whose state drives the editability of the owning property.
		/// </summary>
		public Type Target { get; }

		/// <summary>
		/// Predicate for evaluating the target object.
		/// Evaluated against the objects of the <see cref="Target"/> type currently held in the
		/// <see cref="PropertyGrid.Common.IPropertyServiceContext.Objects"/>, returning true when the
		/// property should be read-only, false otherwise.
		/// </summary>
		public Func<object, bool> Predicate { get; }

		/// <summary>
		/// Initializes a new instance of <see cref="ConditionalEditabilityObjectPayload" />.
		/// MakeEditableWhen and MakeEditableWhenAll build this from typeof(TType).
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
