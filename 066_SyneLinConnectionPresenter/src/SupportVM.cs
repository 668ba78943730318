/*
 * Describes a support symbol to draw. Its local coordinate system is fixed at construction, and
 * width, height and end flags can be set afterwards, with the flags choosing the support type. Id
 * always reads 0.
 */
using System;
using CI.DataModel;
using CI.Geometry2D;
using CI.Geometry3D;
using SyneLin.Connections.Model;
using SyneLin.ConnectionPresenter.Connection;

namespace SyneLin.ConnectionPresenter
{
	public class SupportVM : IModelItem
	{
		double width;
		double height;
		/// <summary>
		/// Set only by the constructor; LCS exposes it read-only as IMatrix44.
		/// </summary>
		Matrix44 lcs;
		BeamSegmentEndFlags supportType;
		IPoint3D ptx;

		public SupportVM(Matrix44 lcs, IPoint3D ptx)
		{
			this.lcs = lcs;
			this.ptx = ptx;
		}

		public double Width
		{
			get { return width; }
			set { width = value; }
		}

		public double Height
		{
			get { return height; }
			set { height = value; }
		}

		public BeamSegmentEndFlags SupportType
		{
			get { return supportType; }
			set { supportType = value; }
		}

		public IMatrix44 LCS
		{
			get { return lcs; }
		}

		public Guid ContainerID
		{
			get { throw new NotImplementedException(); }
		}

		public int Id
		{
			get { return 0; }
			set { throw new NotImplementedException(); }
		}

		public string Name
		{
			get { throw new NotImplementedException(); }
			set { throw new NotImplementedException(); }
		}

		public void Modify()
		{
			throw new NotImplementedException();
		}


		public void NotifyAllChanges()
		{
		}


		public int CompareTo(object obj)
		{
			throw new NotImplementedException();
		}
	}
}
