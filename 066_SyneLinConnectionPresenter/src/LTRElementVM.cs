/*
 * Wraps a lateral torsional restraint area with a uniform scale factor so it can be placed in the
 * model as an IModelItem. The area, the scale and Id are the members that hold data.
 */
using CI.DataModel;
using SyneLin.Connections.Model;
using System;

namespace SyneLin.ConnectionPresenter
{
	public class LTRElementVM : IModelItem
	{
		public ILateralTorsionalRestraintArea LateralTorsionalRestraintArea { get; set; }
		public double ScaleXYZ { get; set; }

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
