using System;

namespace PrideZa.DataModel.Converters
{
	/// <summary>
	/// Creates target items from source items with the converters it holds.
	/// </summary>
	public interface IConverterProvider<TSource, TTarget>
	{
		/// <summary>
		/// Converts <paramref name="source"/> with the converter registered for its runtime type and
		/// <paramref name="targetType"/>. When <paramref name="idOverrideResolver"/> gives an id for
		/// the new target, the target is written with that id instead of its own.
		/// </summary>
		/// <exception cref="NotSupportedException">No converter is registered for the pair of types.</exception>
		TTarget CreateTarget(IConverterContext<TSource, TTarget> ctx, TSource source, Type targetType, object additionalData,
			Func<TTarget, TSource, Guid?> idOverrideResolver);
	}
}
