using System;

namespace PrideZa.DataModel.Converters
{
	/// <summary>
	/// Base of the converters of one kind of model item: a <typeparamref name="TSourceItem"/> into a
	/// <typeparamref name="TTargetItem"/>. The provider picks the converter by these two types; the
	/// derived class does the work in <see cref="ConvertInternal"/>, which receives the item typed as
	/// the common <typeparamref name="TSource"/> and casts it itself.
	/// </summary>
	public abstract class ModelItemConverter<TSourceItem, TSource, TTargetItem, TTarget> : IAbstractConverter<TSource, TTarget>
	{
		Type IAbstractConverter<TSource, TTarget>.SourceType => typeof(TSourceItem);

		Type IAbstractConverter<TSource, TTarget>.TargetType => typeof(TTargetItem);

		TTarget IAbstractConverter<TSource, TTarget>.Convert(IConverterContext<TSource, TTarget> ctx, TSource obj, object additionalData)
			=> ConvertInternal(ctx, obj, additionalData);

		/// <summary>
		/// Converts <paramref name="obj"/>, a <typeparamref name="TSourceItem"/>, into a
		/// <typeparamref name="TTargetItem"/>. <paramref name="additionalData"/> is what the importing
		/// converter passed along with the item.
		/// </summary>
		protected abstract TTarget ConvertInternal(IConverterContext<TSource, TTarget> ctx, TSource obj, object additionalData = null);
	}
}
