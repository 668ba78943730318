using System;

namespace PrideZa.DataModel.Converters
{
	/// <summary>
	/// A converter registered with a <see cref="ConverterProvider{TSource,TTarget}"/>: it turns a
	/// source item of <see cref="SourceType"/> into a target item of <see cref="TargetType"/>.
	/// </summary>
	/// <typeparam name="TSource">The common type of every source item the provider converts.</typeparam>
	/// <typeparam name="TTarget">The common type of every target item the provider creates.</typeparam>
	public interface IAbstractConverter<TSource, TTarget>
	{
		/// <summary>The source item type this converter takes (it also takes types derived from it).</summary>
		Type SourceType { get; }

		/// <summary>The target item type this converter creates.</summary>
		Type TargetType { get; }

		/// <summary>Converts one source item; nested items are imported through <paramref name="ctx"/>.</summary>
		TTarget Convert(IConverterContext<TSource, TTarget> ctx, TSource obj, object additionalData = null);
	}
}
