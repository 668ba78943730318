using System;

namespace PrideZa.DataModel.Serialization
{
	/// <summary>
	/// Base for the flat, versioned DTO every persistable domain entity maps to.
	/// </summary>
	public abstract class EntityDto : IVersionedDto
	{
		/// <summary>Per-type DTO identity.</summary>
		public abstract string TypeId { get; }

		/// <summary>Version of the DTO class.</summary>
		public abstract int Version { get; }

		/// <summary>
		/// Identity of the entity.
		/// </summary>
		public Guid Id { get; set; }
	}
}
