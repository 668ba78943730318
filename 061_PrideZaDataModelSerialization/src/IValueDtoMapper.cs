/*
 * Lets a typed value mapper serve callers that hold only the non-generic IValueDtoMapper, whose
 * default implementations cast the argument and forward to the typed methods.
 */
namespace PrideZa.DataModel.Serialization
{
	/// <summary>
	/// The value counterpart of <see cref="IEntityDtoMapper{TEntity,TDto}"/>.
	/// </summary>
	public interface IValueDtoMapper<TValue, TDto> : IValueDtoMapper
		where TDto : ValueDto
	{
		TDto ToDto(TValue source, IDtoCaptureContext context);

		TValue ToDomain(TDto source, IDtoRestoreContext context);

		/// <summary>
		/// An argument of the wrong type throws InvalidCastException from this cast.
		/// </summary>
		ValueDto IValueDtoMapper.ToDto(object value, IDtoCaptureContext context) => ToDto((TValue)value, context);

		object IValueDtoMapper.ToDomain(ValueDto dto, IDtoRestoreContext context) => ToDomain((TDto)dto, context);
	}
}
