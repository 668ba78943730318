using System;

namespace PrideZa.DataModel.Serialization
{
	/// <summary>
	/// The call form the generated mappers use to wire a restored entity's reference by the id its DTO stored.
	/// </summary>
	public static class EntityReferenceExtensions
	{
		/// <summary>
		/// Sets the entity reference property <paramref name="propertyName"/> of <paramref name="entity"/> to the
		/// entity with <paramref name="id"/> of <paramref name="type"/> (<see cref="EntityRestore.SetReferenceById"/>).
		/// </summary>
		public static void SetReferenceById(this Entity entity, string propertyName, Guid id, Type type)
		{
			EntityRestore.SetReferenceById(entity, propertyName, id, type);
		}
	}
}
