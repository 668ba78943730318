namespace PrideZa.DataModel.Converters
{
	/// <summary>
	/// Converts a value (an enum, a point, a coordinate system) that is part of a source item into
	/// its data-model value; it needs no context.
	/// </summary>
	public interface ISourceModelConverter<TSource, TTarget>
	{
		TTarget Convert(TSource source);
	}
}
