using System;

namespace PrideZa.PropertyGrid.Toolkit.ConditionalVisibility
{
	/// <summary>
	/// Payload for <see cref="ConditionalVisibilityParameters.ConditionalVisibilityObject" /> and
	/// <see cref="ConditionalVisibilityParameters.ConditionalVisibilityWhenAllObject" />.
	/// </summary>
	public sealed class ConditionalVisibilityObjectPayload
	{
		/// <summary>
		/// Type of the objects held in the context whose state hides or shows the property that has this payload.
		/// </summary>
		public Type Target { get; }

		/// <summary>
		/// Evaluated against each object of the <see cref="Target"/> type; true means the object
		/// does not meet the hide condition.
		/// </summary>
		public Func<object, bool> Predicate { get; }

		/// <summary>
		/// Initializes a new instance of <see cref="ConditionalVisibilityObjectPayload" />.
		/// </summary>
		/// <param name="target">Target object type.</param>
		/// <param name="predicate">Predicate for evaluating the target objects.</param>
		public ConditionalVisibilityObjectPayload(Type target, Func<object, bool> predicate)
		{
			Target = target;
			Predicate = predicate;
		}
	}
}
