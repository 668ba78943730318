/*
 * Turns one point load into the data a point-arrow draw strategy reads, so the load is drawn as
 * XYZ force and moment arrows. The constructor moves the given local coordinate system onto the
 * load's point and takes the presentation maximum from the setup. The Value properties read the
 * acting components through ActingLoadComponents, limited by the segment-end filter. The
 * SizeFactor properties pass those values through ArrowScaling. PrepareDrawEntity gets the point
 * strategy matching TypeStrategy from StrategyFactory and hands it this object, which it queries
 * for every property it needs.
 */
using System;
using System.Collections.Generic;
using CI.GraphicModel;
using CI.GraphicModel.Strategy.PointStrategy;
using CI.Presenter;
using System.Windows.Media;
using CI.DataModel;
using CI.StructModel.Loading;
using CI.Geometry3D;
using CI.PresentationStrategy;
using CI.Common.UnitConverters;
using CI.Tools;
using GALVENO.Results.Presenter;
using System.Windows.Data;
using SyneLin.ConnectionPresenter.Presenters;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionPresenter
{
	public class NodeLoadPresenter : IPresenter, IPointArrowsXYZSizeFactorsDrawStrategyData
	{
		ILoadInPoint loadInPoint;
		IConnectionPresenterSetup setup;
		IMatrix44 lcs;
		double maxForce;
		bool invertedPresentation;
		bool supportedEdgeForces;
		bool displayLabel;
		BeamSegmentEndFlags filter;
		IValueConverter normalForceConverter;
		IValueConverter momentConverter;
		string label;
		bool oppositeDirection;
		IResultsData resultsData;

		public LoadArrowScaling ArrowScaling {get; set;} = LoadArrowScaling.None;

		public NodeLoadPresenter(IConnectionPresenterSetup setup, IResultsData resultsData, ILoadInPoint loadInPoint, IMatrix44 lcs,
								 bool displayLabel, bool invertedPresentation,
								 bool is3DArrows, bool supprotedEdge, BeamSegmentEndFlags filter,
								 string label, bool oppositeDirection)
		{
			Is3DArrow = is3DArrows;
			this.loadInPoint = loadInPoint;
			this.setup = setup;
			// If the load geometry is not a Point3D, the cast yields null and that null becomes
			// the origin below.
			Point3D point = loadInPoint.Geometry as Point3D;
			this.lcs = lcs;
			// The matrix passed in is changed in place, so any other holder of the same object
			// sees the new origin.
			this.lcs.Origin = point;
			// Read once here, so a later change of the setup maximum does not alter ScaleXYZ for
			// this instance.
			this.maxForce = setup.MaxValueForPresentation.PointLoad;
			this.invertedPresentation = invertedPresentation;
			this.supportedEdgeForces = supprotedEdge;
			this.displayLabel = displayLabel;
			this.filter = filter;
			this.label = label;
			this.oppositeDirection = oppositeDirection;
			this.resultsData = resultsData;
		}

		#region Implementovane rozhrania 
		public double? MaxUnitCheck { get; set; }

		public Color Color
		{
			get
			{
				// When a unit check is set, the colour follows the check thresholds in GetColor;
				// otherwise it is the palette's steel-load colour.
				if (MaxUnitCheck.HasValue)
					return GetColor(MaxUnitCheck.Value);
				else
					return setup.PaletteSetting.SteelLoad;
			}
		}

		public Color ColorR
		{
			get
			{
				return Colors.Green;
			}
		}

		public Color SupportedEdgeColor
		{
			get { return setup.PaletteSetting.SteelSupport; }
		}

		public Enum TypeStrategy
		{
			get
			{
				// The cast to Enum gives both branches of the conditional a common type.
				return (Is3DArrow) ? (Enum)PointStrategyTypes.PointArrowsXYZ : PointStrategyTypes.PointArrowsXYZWithoutBalls;
			}
		}

		public string FontFamilyName
		{
			get { return "Tahoma"; }
		}

		public float FontSize
		{
			// Report output uses a fixed 13 pt; on screen 8.25 pt is scaled, so a TextSizeScale of
			// 2 gives 16.5 pt.
			get { return (setup.Report) ? 13f : 8.25f * setup.TextSizeScale; }
		}

		public string Label
		{
			get { return label; }
		}

		public bool FillLabelBackGround
		{
			get { return true; }
		}

		public Color LabelColor
		{
			get { return System.Windows.Media.Color.FromArgb(255, 0, 0, 0); }
		}

		public Color LabelBackgroundColor
		{
			get { return System.Windows.Media.Color.FromArgb(140, 140, 140, 140); }
		}

		public int UniqueID
		{
			// No GetHashCode override is declared here, so this comes from the default object hash
			// of this instance.
			get { return this.GetHashCode(); }
		}

		public bool IsSelected
		{
			get { return false; }
		}

		public bool DisplayLabel
		{
			get { return displayLabel; }
		}

		public bool ConstantSize
		{
			get
			{
				// Group 0 is drawn at constant size and, below, with a 0.3 cone and radius divider
				// 20; any other group gets 0.17 and 40.
				return loadInPoint.ImpulsDataGroup == 0;
			}
		}

		public double ConstantSizeValue
		{
			get { return 0.15; }
		}

		public double ConeLength
		{
			get
			{
					return (loadInPoint.ImpulsDataGroup == 0) ? 0.3 : 0.17;
			}
		}

		public double RadiusDivider
		{
			get
			{
				return (loadInPoint.ImpulsDataGroup == 0) ? 20.0 : 40.0;
			}
		}

		public double ValueX
		{
			// Each component is recomputed on every read from the load and the segment-end filter.
			get { return ActingLoadComponents.Fx(loadInPoint, filter); }
		}

		public double ValueY
		{
			get { return ActingLoadComponents.Fy(loadInPoint, filter); }
		}

		public double ValueZ
		{
			get { return ActingLoadComponents.Fz(loadInPoint, filter); }
		}

		public double ValueRX
		{
			get { return ActingLoadComponents.Mx(loadInPoint, filter); }
		}

		public double ValueRY
		{
			get { return ActingLoadComponents.My(loadInPoint, filter); }
		}

		public double ValueRZ
		{
			get { return ActingLoadComponents.Mz(loadInPoint, filter); }
		}

		public double ScaleXYZ
		{
			get
			{
				// With maxForce 50000 the scale is 0.15 / 50000 = 3e-6, so a load equal to the
				// maximum gets an arrow 0.15 long. A maximum at or below 1e-6 avoids dividing by
				// zero and uses baseLength directly.
				if (this.maxForce > 0.000001)
					return this.baseLength / this.maxForce;
				else
					return this.baseLength;
			}
		}

		public double OffsetX
		{
			get { return 0.0; }
		}

		public double OffsetY
		{
			get { return 0.0; }
		}

		public double OffsetZ
		{
			get { return 0.0; }
		}

		public IMatrix44 MatrixLCS
		{
			get { return this.lcs; }
		}

		public bool Is3DArrow
		{
			get
			{
				return this.is3DArrow;
			}
			set
			{
				this.is3DArrow = value;
			}
		}

		public bool InvertedPresentation
		{
			get { return this.invertedPresentation; }
		}

		public bool OppositeDirection
		{
			get { return this.oppositeDirection; }
		}

		public bool EdgeForces
		{
			get { return false; }
		}

		public bool SupportedEdgeForces
		{
			get
			{
				return this.supportedEdgeForces;
			}
		}

		public IValueConverter ForceUnitConverter
		{
			get { return normalForceConverter; }
			set
			{
				normalForceConverter = value;
			}
		}

		public IValueConverter MomentUnitConverter
		{
			get { return momentConverter; }
			set
			{
				momentConverter = value;
			}
		}

		public bool IsDisabled { get; set; }

		public double SizeFactorX
		{
			// The axial component uses the normal-force factor, Y and Z use the shear factor, and
			// the rotations below use the moment factor. All of them depend on ArrowScaling, which
			// defaults to None.
			get { return ArrowScaling.FactorN(ValueX); }
		}

		public double SizeFactorY
		{
			get { return ArrowScaling.FactorShear(ValueY); }
		}

		public double SizeFactorZ
		{
			get { return ArrowScaling.FactorShear(ValueZ); }
		}

		public double SizeFactorRX
		{
			get { return ArrowScaling.FactorMoment(ValueRX); }
		}

		public double SizeFactorRY
		{
			get { return ArrowScaling.FactorMoment(ValueRY); }
		}

		public double SizeFactorRZ
		{
			get { return ArrowScaling.FactorMoment(ValueRZ); }
		}

		public IModelItem DataElement
		{
			get { return this.loadInPoint; }
			// A value that is not an ILoadInPoint leaves the load null.
			set { this.loadInPoint = value as ILoadInPoint; }
		}

		#endregion

		#region Vlastnosti

		ILoadInPoint PointLoadElement
		{
			get { return this.loadInPoint; }
			set { this.loadInPoint = value; }
		}

		public Vector3D GetLocalX()
		{
			return new Vector3D(1, 0, 0);
		}

		public Vector3D GetLocalY()
		{
			return new Vector3D(0, 1, 0);
		}

		/// <summary>
		/// Reference arrow length that ScaleXYZ divides by the maximum force.
		/// </summary>
		double baseLength = 0.15;
		bool is3DArrow = true;

		#endregion

		#region Metody

		public IDrawEntity PrepareDrawEntity()
		{
			// Returns null when the factory has no strategy for this type.
			IDrawStrategy strategy = StrategyFactory.GetPointStrategy(this.TypeStrategy, true);
			if (null != strategy)
				return strategy.BuildDrawElement(this);

			return null;
		}

		public IList<IDrawEntity> PrepareAssociatedDrawEntities()
		{
			return null;
		}

		Color GetColor(double unitCheck)
		{
			// The checks run from the highest threshold down, so the first one reached wins. With
			// warn 0.9 and optimal 0.6, a check of 1.05 is red, 0.95 orange, 0.7 green-yellow and
			// 0.4 dark gray.
			double a1 = 1;
			double a2 = this.resultsData.WarnCheckLevel;
			double a3 = this.resultsData.OptimalCheckLevel;

			if (unitCheck >= a1)
				return Brushes.Red.Color;
			else if (unitCheck >= a2)
				return Brushes.Orange.Color;
			else if (unitCheck >= a3)
				return Brushes.GreenYellow.Color;

			return Brushes.DarkGray.Color;
		}

		#endregion
	}
}
