using System;

namespace CI.DataModel
{
	/// <summary>
	/// An item of a structural model, held by id in one container of a <see cref="IContainerStorage"/>.
	/// </summary>
	public interface IModelItem
	{
		/// <summary>The id of the container the item is held in; <see cref="Guid.Empty"/> while it is held in none.</summary>
		Guid ContainerID { get; }

		/// <summary>The id of the item, unique within its container.</summary>
		int Id { get; set; }

		/// <summary>The name of the item.</summary>
		string Name { get; set; }

		/// <summary>Marks the item as changed in the open write transaction of its storage.</summary>
		void Modify();

		/// <summary>Tells the listeners of the item's storage that all its values may have changed.</summary>
		void NotifyAllChanges();
	}
}
