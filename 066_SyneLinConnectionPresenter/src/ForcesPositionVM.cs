/*
 * Marks a point and a local coordinate system at which the presenter manager places its forces
 * position presenter. Both values are fixed at construction, NotifyAllChanges does nothing, and Id
 * is 0 for every instance.
 */
using CI.DataModel;
using CI.Geometry3D;
using System;

namespace SyneLin.ConnectionPresenter
{
	public class ForcesPositionVM : IModelItem, IComparable
	{
		public ForcesPositionVM(IPoint3D point, IMatrix44 lcs)
		{
			Point = point;
			LCS = lcs;
		}

		public IPoint3D Point { get; }

		public IMatrix44 LCS { get; }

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
