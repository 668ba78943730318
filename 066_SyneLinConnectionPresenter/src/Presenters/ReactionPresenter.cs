/*
 * Draws a support reaction as XYZ force and moment arrows. The constructor copies the six reaction
 * components of a ReactionVM into a NodeReactionData, stored under index 0 in a
 * ResultsReactionDrawData3D together with the support point and its local coordinate system. Each
 * Value property reads that entry back through GetResults(0, 0). MatrixLCS places the arrows at
 * the support point shifted by its eccentricities. PrepareDrawEntity passes this object to the
 * point-arrow strategy obtained from StrategyFactory.
 */
using System;
using System.Collections.Generic;
using CI.PresentationStrategy;
using CI.Presenter;
using CI.GraphicModel;
using CI.GraphicModel.Strategy.PointStrategy;
using System.Windows.Media;
using CI.DataModel;
using CI.Geometry3D;
using CI.Common.UnitConverters;
using System.Windows.Data;
using SyneLin.ConnectionPresenter.Structure;
using GALVENO.Results;

namespace SyneLin.ConnectionPresenter.Presenters
{
	public class ReactionPresenter : IPresenter, IPointArrowsXYZDrawStrategyData
	{
		#region Private members

		IResultsReactionDrawData3D resultsReactionDrawData3D;
		IConnectionPresenterSetup presenterSetup;
		#endregion

		#region Constructor

		public ReactionPresenter(ReactionVM reaction, IConnectionPresenterSetup presenterSetup)
		{
			// MatrixLCS casts DataElement back to ReactionVM, so it has to stay a ReactionVM.
			this.DataElement = reaction;
			this.resultsReactionDrawData3D = new GALVENO.Results.ResultsReactionDrawData3D(reaction);
			this.resultsReactionDrawData3D.Geometry = reaction.Support.GeoPoint;
			this.resultsReactionDrawData3D.ListLocalCoordinateSystem.Add(reaction.Support.LocalCoordinateSystem);
			this.resultsReactionDrawData3D.SetCoeff(1e-4, 1e-4, 1e-4);
			GALVENO.Results.NodeReactionData reactionData = new GALVENO.Results.NodeReactionData();
			reactionData.Rx = reaction.Reactions[StructuralModelTools.Reaction.Rx];
			reactionData.Ry = reaction.Reactions[StructuralModelTools.Reaction.Ry];
			reactionData.Rz = reaction.Reactions[StructuralModelTools.Reaction.Rz];
			reactionData.Rmx = reaction.Reactions[StructuralModelTools.Reaction.Rmx];
			reactionData.Rmy = reaction.Reactions[StructuralModelTools.Reaction.Rmy];
			reactionData.Rmz = reaction.Reactions[StructuralModelTools.Reaction.Rmz];

			// Stored under index 0, which is the index every Value getter reads back.
			this.resultsReactionDrawData3D.AddResults(0, reactionData);
			this.presenterSetup = presenterSetup;
		}
		#endregion 

		#region Public methods

		#region IPresenter members
		public IModelItem DataElement { get; set; }

		public Color Color
		{
			get
			{
				Color a = System.Windows.Media.Colors.LightSkyBlue;
				// Alpha is 255 − 51 = 204, about 80 % opacity, for both force and moment colours.
				return System.Windows.Media.Color.FromArgb(255 - (int)(0.2 * 255), a.R, a.G, a.B);
			}
		}

		public Color ColorR
		{
			get { 
				Color a = System.Windows.Media.Colors.LightGray;
				return System.Windows.Media.Color.FromArgb(255 - (int)(0.2 * 255), a.R, a.G, a.B);
			}
		}

		public Enum TypeStrategy
		{
			get { return PointStrategyTypes.PointArrowsXYZ; }
		}

		public string FontFamilyName
		{
			get { return "Tahoma"; }
		}

		public float FontSize
		{
			get { return (presenterSetup.Report) ? 13f : 8.25f; }
		}

		public string Label
		{
			get { return string.Empty; }
		}

		public bool FillLabelBackGround
		{
			get { return false; }
		}

		public Color LabelColor
		{
			get { return System.Windows.Media.Color.FromArgb(255, 0, 0, 0); }
		}

		public Color LabelBackgroundColor
		{
			get { return System.Windows.Media.Color.FromArgb(180, 180, 180, 180); }
		}

		public int UniqueID
		{
			get { return this.GetHashCode(); }
		}

		public bool IsSelected
		{
			get { return false; }
		}
		#endregion
		#region IPointArrowsXYZDrawStrategyData Members

		public bool DisplayLabel
		{
			get { return true; }
		}

		public bool ConstantSize
		{
			get { return true; }
		}

		public double ConstantSizeValue
		{
			get { return 0.6; }
		}

		public double ConeLength
		{
			get { return 0.3; }
		}

		public double RadiusDivider
		{
			get { return 70; }
		}

		public double ValueX
		{
			get
			{
				NodeReactionData rData = null;
				// The lookup is repeated on every read; the components are not cached in this
				// class.
				this.resultsReactionDrawData3D.GetResults(0, 0, out rData);
				return rData.Rx;
			}
		}

		public double ValueY
		{
			get
			{
				NodeReactionData rData = null;
				this.resultsReactionDrawData3D.GetResults(0, 0, out rData);
				return rData.Ry;
			}
		}

		public double ValueZ
		{
			get
			{
				NodeReactionData rData = null;
				this.resultsReactionDrawData3D.GetResults(0, 0, out rData);
				return rData.Rz;
			}
		}

		public double ValueRX
		{
			get
			{
				NodeReactionData rData = null;
				this.resultsReactionDrawData3D.GetResults(0, 0, out rData);
				return rData.Rmx; 
			}
		}

		public double ValueRY
		{
			get
			{
				NodeReactionData rData = null;
				this.resultsReactionDrawData3D.GetResults(0, 0, out rData);
				return rData.Rmy; 
			}
		}

		public double ValueRZ
		{
			get
			{
				NodeReactionData rData = null;
				this.resultsReactionDrawData3D.GetResults(0, 0, out rData);
				return rData.Rmz; 
			}
		}

		public double ScaleXYZ
		{
			// Read from the setup on each access; a maximum point load of 200 gives a scale of
			// 0.005.
			get { return 1.0 / this.presenterSetup.MaxValueForPresentation.PointLoad; }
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
			get
			{
				ReactionVM reaction = this.DataElement as ReactionVM;
				var retVal = reaction.Support.GetCoordinateSystemMatrix();
				// Origin is the support point plus its eccentricities, so a point at (1, 0, 2)
				// with EccentricityX 0.1 gives (1.1, 0, 2).
				retVal.Origin = new Point3D(reaction.Support.GeoPoint.X + reaction.Support.EccentricityX, reaction.Support.GeoPoint.Y + reaction.Support.EccentricityY, reaction.Support.GeoPoint.Z + reaction.Support.EccentricityZ);
				return retVal;
			}
		}

		public bool Is3DArrow
		{
			get { return true; }
		}

		public bool InvertedPresentation
		{
			get { return false; }
		}

		public bool OppositeDirection
		{
			get { return false; }
		}

		public bool EdgeForces
		{
			get { return false; }
		}

		public bool SupportedEdgeForces { get { return false; } }

		/// <summary>
		/// Default force and moment converters, which callers may replace.
		/// </summary>
		public IValueConverter ForceUnitConverter { get; set; } = new ForceConverter();

		public IValueConverter MomentUnitConverter { get; set; } = new BendMomentConverter();

		public bool IsDisabled
		{
			get;
			set;
		}

		public IDrawEntity PrepareDrawEntity()
		{
			IDrawStrategy strategy = StrategyFactory.GetPointStrategy(this.TypeStrategy, true);
			if (null != strategy)
				return strategy.BuildDrawElement(this);

			return null;
		}

		public IList<IDrawEntity> PrepareAssociatedDrawEntities()
		{
			return null;
		}

		public Color SupportedEdgeColor
		{
			get { return Colors.Red; }
		}
		#endregion

		#endregion
	}
}
