namespace PrideZa.DataModel.Serialization
{
	/// <summary>
	/// Maps a domain entity type to its DTO and back; references are wired in a separate step.
	/// </summary>
	public interface IEntityDtoMapper<TEntity, TDto> : IEntityDtoMapper
		where TEntity : Entity
		where TDto : EntityDto
	{
		TDto ToDto(TEntity source, IDtoCaptureContext context);

		TEntity ToDomain(TDto source, IDtoRestoreContext context);

		void WireReferences(TEntity entity, TDto source);

		/// <summary>
		/// These bridges cast unchecked. A mismatched entity or Dto throws InvalidCastException
		/// here, not a DtoFormatException.
		/// </summary>
		EntityDto IEntityDtoMapper.ToDto(Entity entity, IDtoCaptureContext context) => ToDto((TEntity)entity, context);

		Entity IEntityDtoMapper.ToDomain(EntityDto dto, IDtoRestoreContext context) => ToDomain((TDto)dto, context);

		void IEntityDtoMapper.WireReferences(Entity entity, EntityDto dto) => WireReferences((TEntity)entity, (TDto)dto);
	}
}
