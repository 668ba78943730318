using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Serialization
{
	/// <summary>
	/// One step of a type id's version chain: it turns a DTO at <see cref="FromVersion"/> into the DTO of the next
	/// version.
	/// </summary>
	public interface IDtoMigration
	{
		string TypeId { get; }

		int FromVersion { get; }

		/// <summary>
		/// The DTO one version above <paramref name="source"/>, with the same type id.
		/// </summary>
		IVersionedDto Apply(IVersionedDto source, IDtoMigrationSet set);
	}

	/// <summary>
	/// A migration step's view of the documents being loaded.
	/// </summary>
	public interface IDtoMigrationSet
	{
		/// <summary>The document with <paramref name="id"/> as the walk holds it now, or null.</summary>
		TDto? EntityOrNull<TDto>(Guid id) where TDto : EntityDto;

		/// <summary>Every DTO of the load of type <typeparamref name="TDto"/>, each once.</summary>
		IReadOnlyList<TDto> OfType<TDto>() where TDto : class, IVersionedDto;

		/// <summary>
		/// The document with <paramref name="id"/> as it was decoded, before any step ran; only for a class below
		/// the current version.
		/// </summary>
		TDto? OriginalOrNull<TDto>(Guid id) where TDto : EntityDto;

		/// <summary>Adds a document a step created to the load.</summary>
		void Add(EntityDto document);
	}
}
