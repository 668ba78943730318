using System;
using CI.DataModel;
using CI.StructModel.Structure;
using PrideZa.CoreData;
using PrideZa.Modules;
using PrideZa.Store.ProjectItemsGrouping;

namespace PrideZa.Store.States;

/// <summary>
/// Not containered item.
/// </summary>
public class NotContaineredItem : IModelItem, IComparable
{
	/// <summary>
	/// Initializes a new instance of the <see cref="NotContaineredItem"/> class.
	/// </summary>
	/// <param name="id"></param>
	/// <param name="type"></param>
	public NotContaineredItem(int id, SelectedItemType type)
	{
		Id = id;
		Type = type;
	}

	/// <inheritdoc/>
	public int Id { get; set; }

	public SelectedItemType Type { get; }
	public string FilePath { get; set; }

	/// <summary>
	/// Only Id, Type, FilePath and Name can be used. ContainerID and the interface methods below
	/// throw NotSupportedException.
	/// </summary>
	public Guid ContainerID => throw new NotSupportedException();

	public string Name { get; set; }

	public int CompareTo(object obj)
	{
		// Sorting a collection of these items throws, because sorting calls CompareTo.
		throw new NotSupportedException();
	}

	public void Modify()
	{
		throw new NotSupportedException();
	}

	public void NotifyAllChanges()
	{
		throw new NotSupportedException();
	}
}
