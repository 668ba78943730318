/*
 * Groups a 1D hinge element with the design member it belongs to, a flag for whether it sits at
 * the member's beginning, the point on the member and the hinge's local coordinate system. All of
 * these and Id are settable properties with no checks.
 */
using CI.DataModel;
using CI.Geometry3D;
using CI.StructModel.Structure;
using System;
using CI.Common.CheckMember;


namespace SyneLin.ConnectionPresenter
{
	public class HingeElementVM : IModelItem, IComparable
	{
		public IHingeElement1D HingeElement1D { get; set; }

		public bool IsBegin { get; set; }

		public IDesignMember DesignMember { get; set; }

		public IPoint3D Member1DPoint { get; set; }

		public IMatrix44 HingeLcs { get; set; }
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
