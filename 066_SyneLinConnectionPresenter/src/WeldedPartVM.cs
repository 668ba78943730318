/*
 * Holds a welded part as an untyped object, together with its edges in local coordinates and a
 * switch for drawing edge numbers, so it can be handled through the IModelItem interface.
 */
using System;
using System.Collections.Generic;
using CI.DataModel;
using CI.Geometry3D;

namespace SyneLin.ConnectionPresenter
{
	public class WeldedPartVM : IModelItem
	{
		public bool DrawEdgeNumbers { get; set; }

		public object WeldedPart { get; set; }

		/// <summary>
		/// Assigned as given; nothing here checks the list for null or empty.
		/// </summary>
		public IList<ISegment3D> LocalEdges { get; set; }
		public Guid ContainerID => throw new NotImplementedException();

		public int Id { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
		public string Name { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

		public void Modify()
		{
			throw new NotImplementedException();
		}

		public void NotifyAllChanges()
		{
			throw new NotImplementedException();
		}

		public int CompareTo(object obj)
		{
			throw new NotImplementedException();
		}
	}
}
