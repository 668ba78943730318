using System;

namespace PrideZa.DataModel.Serialization
{
	/// <summary>
	/// The untyped face of <see cref="IEntityDtoMapper{TEntity,TDto}"/>, through which the serializer calls every
	/// entity mapper of a slice.
	/// </summary>
	public interface IEntityDtoMapper
	{
		/// <summary>The type id the mapper writes.</summary>
		string TypeId { get; }

		/// <summary>The version the mapper writes and reads: the current version of <see cref="TypeId"/>.</summary>
		int Version { get; }

		/// <summary>The entity type the mapper captures.</summary>
		Type DomainType { get; }

		/// <summary>The DTO class the mapper writes.</summary>
		Type DtoType { get; }

		EntityDto ToDto(Entity entity, IDtoCaptureContext context);

		Entity ToDomain(EntityDto dto, IDtoRestoreContext context);

		void WireReferences(Entity entity, EntityDto dto);
	}

	/// <summary>
	/// The untyped face of <see cref="IValueDtoMapper{TValue,TDto}"/>, through which the capture and restore
	/// contexts call every value mapper of a slice.
	/// </summary>
	public interface IValueDtoMapper
	{
		/// <summary>The type id the mapper writes.</summary>
		string TypeId { get; }

		/// <summary>The version the mapper writes and reads: the current version of <see cref="TypeId"/>.</summary>
		int Version { get; }

		/// <summary>The value type the mapper captures.</summary>
		Type ValueType { get; }

		/// <summary>The DTO class the mapper writes.</summary>
		Type DtoType { get; }

		ValueDto ToDto(object value, IDtoCaptureContext context);

		object ToDomain(ValueDto dto, IDtoRestoreContext context);
	}
}
