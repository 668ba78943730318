using CI.DataModel;
using System;
using System.Collections.Generic;

namespace SyneLin.ConnectionPresenter
{
	/// <summary>
	/// Class is used to recognise if any element is grouped, because sometimes we need to move the group and it is not allowed
	/// to move one element separately.
	/// </summary>
	public class GroupElement : IModelItem, IComparable
	{
		public GroupElement()
		{
			// Group starts as an empty list. The public setter can replace it, including with
			// null.
			Group = new List<IModelItem>();
		}

		public List<IModelItem> Group { get; set; }

		#region IModelItem Members

		/// <summary>
		/// Unlike most view-models here, ContainerID, Id and Name are plain stored properties.
		/// </summary>
		public Guid ContainerID { get; set; }

		public int Id { get; set; }

		public string Name { get; set; }

		public int CompareTo(object obj)
		{
			throw new NotImplementedException();
		}

		public void Modify()
		{
			throw new NotImplementedException();
		}

		public void NotifyAllChanges()
		{
			throw new NotImplementedException();
		}

		#endregion
	}
}
