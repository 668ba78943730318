using System;

namespace CI.DataModel
{
	/// <summary>
	/// Base of the items of the structural model: id, name and the container that holds the item.
	/// </summary>
	public abstract class ModelItem : IModelItem
	{
		private ContainerStorage storage;

		/// <inheritdoc/>
		public Guid ContainerID { get; private set; }

		/// <inheritdoc/>
		public int Id { get; set; }

		/// <inheritdoc/>
		public virtual string Name { get; set; }

		/// <summary>
		/// Records the item as changed in its storage. An item held in no storage has nobody to tell.
		/// </summary>
		public void Modify()
		{
			storage?.RecordChange(this);
		}

		/// <summary>Tells the listeners of the storage at once that the item changed.</summary>
		public void NotifyAllChanges()
		{
			storage?.RaiseChanged(new IModelItem[] { this });
		}

		internal void Attach(ContainerStorage owner, Guid containerId)
		{
			if (storage != null && storage != owner)
			{
				throw new InvalidOperationException($"Item {GetType().Name} {Id} is already held in another storage.");
			}

			storage = owner;
			ContainerID = containerId;
		}

		internal void Detach()
		{
			storage = null;
			ContainerID = Guid.Empty;
		}

		/// <inheritdoc/>
		public override string ToString() => string.IsNullOrEmpty(Name) ? $"{GetType().Name} {Id}" : Name;
	}
}
