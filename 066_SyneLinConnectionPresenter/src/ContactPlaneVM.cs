/*
 * Holds the fastener grid whose contact plane the presenter manager draws with its contact plane
 * presenter. The grid can be replaced through ConnectorGrid, NotifyAllChanges does nothing, and Id
 * is 0 for every instance.
 */
using CI.DataModel;
using SyneLin.Connections;
using SyneLin.Connections.Model;
using System;

namespace SyneLin.ConnectionPresenter
{
	public class ContactPlaneVM : IModelItem, IComparable
	{
		private IFastenerGrid connGrid;

		public ContactPlaneVM(IFastenerGrid connGrid)
		{
			this.connGrid = connGrid;
		}

		public IFastenerGrid ConnectorGrid
		{
			get
			{
				return connGrid;
			}

			set
			{
				connGrid = value;
			}
		}

		#region IModelItem Members

		public Guid ContainerID
		{
			get { throw new NotImplementedException(); }
		}

		public int Id
		{
			get
			{
				return 0;
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public string Name
		{
			get
			{
				throw new NotImplementedException();
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public void Modify()
		{
			throw new NotImplementedException();
		}

		public void NotifyAllChanges()
		{
		}

		#endregion

		#region IComparable Members

		public int CompareTo(object obj)
		{
			throw new NotImplementedException();
		}

		#endregion
	}
}
