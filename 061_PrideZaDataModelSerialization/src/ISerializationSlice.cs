using System.Collections.Generic;
using System.Reflection;

namespace PrideZa.DataModel.Serialization
{
	/// <summary>
	/// The serialization members of one slice assembly: its DTO registrations, its entity and value mappers, and
	/// the migrations between the versions of its DTOs.
	/// </summary>
	public interface ISerializationSlice
	{
		Assembly SliceAssembly { get; }

		IReadOnlyList<DtoTypeRegistration> Registrations();

		IReadOnlyList<IEntityDtoMapper> EntityMappers();

		IReadOnlyList<IValueDtoMapper> ValueMappers();

		IReadOnlyList<IDtoMigration> Migrations();
	}
}
