/*
 * Data for dimension lines in the 3D view. The abstract base holds shared drawing settings with
 * fixed defaults, a unit converter and the culture used for text. Two subclasses add the geometry:
 * an angular dimension given by center, start point, angle and plane normal, and a linear
 * dimension given by lists of points. Each subclass sets its own converter, and the presenter
 * manager draws each kind with its own presenter.
 */
using System;
using System.Collections.Generic;
using CI.DataModel;
using System.Threading;
using System.Globalization;
using System.Windows.Data;
using CI.Geometry3D;
using CI.GraphicModel.Strategy.PolylineStrategy;
using CI.Common.UnitConverters;

namespace SyneLin.ConnectionPresenter
{
	public abstract class DimLineVM : IModelItem, IComparable
	{
		protected DimLineVM()
		{
			// Defaults: text height -0.010 (negative as given), arrows 0.010, extension line
			// offset 0.015, dimension position 0.080; any of them can be overwritten through the
			// setters.
			TextHeight = -0.010;
			ArrowSize = 0.010;
			ExtensionLineOffset = 0.015;
			DimensionPosition = 0.080;
			// Captured at construction, so a later change of the thread culture does not affect
			// this instance.
			Culture = Thread.CurrentThread.CurrentCulture;
		}

		public IMatrix44 LCS { get; set; }

		public double TextHeight { get; set; }

		public double DimensionPosition { get; set; }

		public double ExtensionLineOffset { get; set; }

		public double ArrowSize { get; set; }

		public IValueConverter UnitConverter { get; set; }

		public string ConverterParameter { get; set; }

		public CultureInfo Culture { get; set; }

		#region IModelItem Members

		public Guid ContainerID
		{
			get { throw new NotImplementedException(); }
		}

		public int Id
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
			throw new NotImplementedException();
		}

		#endregion

		#region IComparable Members

		public int CompareTo(object obj)
		{
			throw new NotImplementedException();
		}

		#endregion
	}

	public class DimLineAngularVM : DimLineVM
	{
		public DimLineAngularVM(IPoint3D centerPoint, IPoint3D beginPoint, double angleRad, Vector3D normalVector)
		{
			this.CenterPoint = centerPoint;
			this.BeginPoint = beginPoint;
			// The angle is taken in radians.
			this.Angle = angleRad;
			this.NormalVector = normalVector;
			this.UnitConverter = new AngleConverter();
		}

		public IPoint3D CenterPoint { get; private set; }

		public IPoint3D BeginPoint { get; private set; }

		public double Angle { get; private set; }

		public Vector3D NormalVector { get; private set; }
	}

	public class DimLineLinearVM : DimLineVM
	{
		public DimLineLinearVM(IList<IList<IPoint3D>> dimLine)
		{
			DimensionGeometry = dimLine;
			UnitConverter = new PLConverter();
		}

		public PolylineStrategyTypes TypeStrategy
		{
			get
			{
				// Fixed: every linear dimension is drawn as a solid line with arrows and text.
				return PolylineStrategyTypes.SolidLine | PolylineStrategyTypes.Arrows | PolylineStrategyTypes.Text;
			}
		}

		/// <summary>
		/// First parameter represents first point and arrow. Other points are poitns of dimesniom line, euqally, the others parameters are similar.
		/// All lists must have at least two points.
		/// </summary>
		public IList<IList<IPoint3D>> DimensionGeometry { get; set; }

		public IList<IPoint3D> CollisionPoints { get; set; }

		public bool OppositeSide { get; set; }

		public bool ExtensionLinesFromGeometry { get; set; }
	}
}
