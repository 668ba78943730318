/*
 * Wraps a point load with its optional local coordinate system and a fixed label so it can be
 * drawn as arrows. GetCoordinateSystemMatrix places the frame at the load's point. The flags,
 * arrow scaling and force and moment converters control how the arrows and their values appear. Id
 * reads through to the wrapped load.
 */
using System;
using System.Windows.Data;
using CI.Common.UnitConverters;
using CI.DataModel;
using CI.Geometry2D;
using CI.Geometry3D;
using CI.StructModel.Loading;

using SyneLin.Connections.Model;
using SyneLin.ConnectionPresenter.Connection;
using SyneLin.ConnectionPresenter.Connection.Interfaces;

namespace SyneLin.ConnectionPresenter
{

	public class LoadInPointVM : IModelItem
	{
		ILoadInPoint loadInPoint;
		ICoordSystemByVector localCoordinateSystem;

		public LoadArrowScaling ArrowScaling { get; set; } = LoadArrowScaling.None;


		IValueConverter forceUnitConverter;
		IValueConverter momentUnitConverter;

		string label;

		/// <summary>
		/// A new instance draws 3D arrows, marks no supported edge, carries no end flags, and
		/// formats values with force and bend moment converters. The label has no setter, so it
		/// keeps the value given here.
		/// </summary>
		public LoadInPointVM(ILoadInPoint loadInPoint, ICoordSystemByVector localCoordinateSystem, string label)
		{
			this.loadInPoint = loadInPoint;
			this.localCoordinateSystem = localCoordinateSystem;
			Is3DArrows = true;
			SupportedEdge = false;
			StaticBehavior = BeamSegmentEndFlags.None;

			forceUnitConverter = new ForceConverter();
			momentUnitConverter = new BendMomentConverter();

			this.label = label;
		}

		public ILoadInPoint LoadInPoint
		{
			get { return loadInPoint; }
			set { loadInPoint = value; }
		}

		public ICoordSystemByVector LocalCoordinateSystem
		{
			get { return localCoordinateSystem; }
		}

		public IMatrix44 GetCoordinateSystemMatrix()
		{
			IMatrix44 matrix;
			// Without a local system, the frame uses the global X, Y and Z axes at the load's
			// point. In both cases the load must be set, since its geometry is read.
			if (localCoordinateSystem != null)
				matrix = localCoordinateSystem.GetCoordinateSystemMatrix(loadInPoint.Geometry);
			else
				matrix = new Matrix44(loadInPoint.Geometry, new Vector3D(1, 0, 0), new Vector3D(0, 1, 0), new Vector3D(0, 0, 1));

			return matrix;
		}

		public Guid ContainerID
		{
			get { throw new NotImplementedException(); }
		}

		public int Id
		{
			// Comes from the wrapped load, so LoadInPoint must not be null when Id is read.
			get { return loadInPoint.Id; }
			set { throw new NotImplementedException(); }
		}

		public string Name
		{
			get { throw new NotImplementedException(); }
			set { throw new NotImplementedException(); }
		}

		public string Label
		{
			get { return label; }
		}

		public bool InvertedPresentation { get; set; }

		public bool Is3DArrows { get; set; }

		public bool SupportedEdge { get; set; }

		public bool OppositeDirection { get; set; }

		public bool DisplayLoadLabel { get; set; }

		public bool IsDisabled { get; set; }

		public Double? MaxUnitCheck { get; set; }

		public IValueConverter ForceUnitConverter
		{
			get { return forceUnitConverter; }
			set { forceUnitConverter = value; }
		}
		public IValueConverter MomentUnitConverter
		{
			get { return momentUnitConverter; }
			set { momentUnitConverter = value; }
		}

		public BeamSegmentEndFlags StaticBehavior { get; set; }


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
