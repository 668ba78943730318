namespace PrideZa.DataModel.Serialization
{
	/// <summary>
	/// What an entity mapper's capture (entity to DTO) may ask of the serializer.
	/// </summary>
	public interface IDtoCaptureContext
	{
		/// <summary>
		/// The DTO of a value held by the entity being captured, written by the value mapper registered for the
		/// value's type.
		/// </summary>
		ValueDto ToValueDto(object value);
	}

	/// <summary>
	/// What a mapper's restore (DTO to entity or value) may ask of the serializer.
	/// </summary>
	public interface IDtoRestoreContext
	{
		/// <summary>
		/// The value a value DTO restores to, read by the value mapper registered for its type id.
		/// </summary>
		object ToValue(ValueDto dto);
	}
}
