/*
 * Carries one plate-weld clash and an Id so the clash can be placed in the model as an IModelItem.
 * The clash and Id are the members that hold data.
 */
using CI.DataModel;
using SyneLin.Connections.Model;
using System;

namespace SyneLin.ConnectionPresenter
{
	public class PlateWeldClashElementVM : IModelItem
	{
		public IPlateWeldClash PlateWeldClash { get; set; }

		public Guid ContainerID => throw new NotImplementedException();

		public int Id { get; set; }
		public string Name { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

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
	}
}
