/*
 * Presents a design member made of several segments. Its own entity is a standard polyline, while
 * PrepareAssociatedDrawEntities builds one cross-section entity per segment through
 * MemberSegmentPresenter. The member's name label goes on the segment that holds the midpoint of
 * the total length. Selection comes from the setup's SelectedItems and is refreshed only in
 * PrepareDrawEntity, so Color reflects the state set by the last such call. LCS supplies one axis
 * cross near the member's start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CI;
using CI.Common.CheckMember;
using CI.DataModel;
using CI.Geometry3D;
using CI.GraphicModel;
using CI.GraphicModel.GraphicEntities;
using CI.GraphicModel.Strategy.PolylineStrategy;
using CI.Presenter;
using CI.PresentationStrategy;
using CI.StructModel.Structure;
using SyneLin.ConnectionPresenter.Setup;
using CI.EyeshotAdapter;
using System.Windows.Media;
using CI.Geometry2D;

namespace SyneLin.ConnectionPresenter.Presenters
{
	#region DesignMemberPresenter
	public class DesignMemberPresenter : IPresenter
	{
		#region Private attributes
		private readonly IConnectionPresenterSetup setup;
		#endregion

		#region Constructors
		internal DesignMemberPresenter(IDesignMember designMember)
		{
			this.DesignMember = designMember;
		}

		public DesignMemberPresenter(IConnectionPresenterSetup setup, IDesignMember designMember)
		{
			this.DesignMember = designMember;
			this.setup = setup;
		}
		#endregion

		#region IPresenter interface


		public Color Color
		{
			get
			{
				// With no palette, the member is drawn opaque black; with a palette, a selected
				// member takes the Current colour.
				if (this.setup.PaletteSetting != null)
				{
					if (this.IsSelected)
						return this.setup.PaletteSetting.Current;
					else
						return this.setup.PaletteSetting.Members;
				}
				return Color.FromArgb(255,0,0,0);
			}
		}

		public Enum TypeStrategy
		{
			get
			{
				return PolylineStrategyTypes.Standard;
			}
		}

		public string FontFamilyName
		{
			get
			{
				return "Tahoma";
			}
		}

		public float FontSize
		{
			get
			{
				return setup.Report ? 13 : 10;
			}
		}

		public string Label
		{
			get
			{
				return setup.DrawMemberLabel ? this.DesignMember.Name : null;
			}
		}

		public bool FillLabelBackGround
		{
			get {
				return true;
			}
		}
		public Color LabelColor
		{
			get
			{
				return PresentersHelper.LabelColor;
			}
		}
		public Color LabelBackgroundColor
		{
			get
			{
				return PresentersHelper.LabelBackgroundColor;
			}
		}

		public int UniqueID
		{
			get
			{
				// Combines the hash of the member's runtime type with its Id.
				return this.DesignMember.GetType().GetHashCode() + this.DesignMember.Id;
			}
		}

		public bool IsSelected
		{
			get;
			private set;
		}

		public bool IsHighLighted
		{
			get;
			private set;
		}

		public IModelItem DataElement
		{
			get
			{
				return this.DesignMember;
			}
			set
			{
				this.DesignMember = value as CI.Common.CheckMember.IDesignMember;
			}
		}
		#endregion

		#region ILCSDrawStrategyData interface
		public IList<IMatrix44> LCS
		{
			get
			{
				List<IMatrix44> matrixList = new List<IMatrix44>();
				IMatrix44 matrix = this.GetMemberLcs();
				if (matrix != null)
				{
					// Moves the axis origin 0.3 back along local X from the first point. A member
					// starting at (0,0,0) along global X gets its axes at (-0.3,0,0), just before
					// its start.
					double scale = 0.3;
					Matrix44 newMatrix = new Matrix44(matrix);
					// Orientation comes from the first 1D member's LCS at position 0, and the
					// origin from its first polyline point. With no points, the list stays empty.
					IList<IPoint3D> allPoints = this.DesignMember.Members.OfType<IMember1D>().FirstOrDefault().Geometry.GetPolylinePoints();
					if (allPoints.Count > 0)
					{
						newMatrix.Origin = allPoints[0];
						IPoint3D scaledPoint = new Point3D(-scale, 0, 0);
						newMatrix.Origin = newMatrix.TransformToGCS(scaledPoint);
						matrixList.Add(newMatrix);
					}
				}
				return matrixList;
			}
		}

		public double AxisLength
		{
			get
			{
				return 0.1;
			}
		}

		public bool DrawLCSAxisX
		{
			get
			{
				return setup.DrawBeamLCS;
			}
		}

		public bool DrawLCSAxisY
		{
			get
			{
				return setup.DrawBeamLCS;
			}
		}

		public bool DrawLCSAxisZ
		{
			get
			{
				return setup.DrawBeamLCS;
			}
		}

		public Color LCSAxisXColor
		{
			get
			{
				return Colors.Red;
			}
		}

		public Color LCSAxisYColor
		{
			get
			{
				return Colors.Green;
			}
		}

		public Color LCSAxisZColor
		{
			get
			{
				return Colors.Blue;
			}
		}
		#endregion

		#region Members
		private IDesignMember DesignMember { get; set; }
		#endregion

		#region Methods
		public IDrawEntity PrepareDrawEntity()
		{
			this.InitializePropertiesAccToSetup();
			IDrawStrategy strategy = StrategyFactory.GetPolyLineStrategy(TypeStrategy, true);

			if (strategy != null)
				return strategy.BuildDrawElement(this);
			return null;
		}
		public IList<IDrawEntity> PrepareAssociatedDrawEntities()
		{
			List<IDrawEntity> drawEntityList = new List<IDrawEntity>();
			this.PrepareDrawEntityMember(drawEntityList);
			return drawEntityList;
		}
	   
		#endregion

		#region Helper Methods
		private void InitializePropertiesAccToSetup()
		{
			// Reset first, so a member that has been deselected since the last draw loses its
			// selection colour.
			this.IsSelected = false;

			if (this.setup.SelectedItems.Contains(this.DataElement))
			{
				this.IsSelected = true;
			}
		}

		private PolylineStrategyTypes GetPolylineStrategy()
		{
			return PolylineStrategyTypes.CssCompleteClean;
		}
		private void PrepareDrawEntityMember(List<IDrawEntity> listDrawEnts)
		{
			List<IPolyLine3D> polylines3d = new List<IPolyLine3D>();
			IList<IDrawEntity> segEntList = new List<IDrawEntity>();
			for (int i = 0; i < this.DesignMember.Members.Count; i++)
			{
				IPresenter pDesMSegment = new MemberSegmentPresenter(this.setup, this.DesignMember.Members[i] as IMember1D);
				// Segments always use CssCompleteClean, regardless of this presenter's own
				// Standard strategy.
				IDrawStrategy strategySegment = StrategyFactory.GetPolyLineStrategy(this.GetPolylineStrategy(), true);
				IDrawEntity dEntSegment = null;
				if (strategySegment != null)
					dEntSegment = strategySegment.BuildDrawElement(pDesMSegment as IDrawStrategyData);
				if (dEntSegment != null)
				{
					// Each segment entity carries both the design member and its own segment
					// member as data.
					dEntSegment.DataElement = new List<IModelItem> { this.DesignMember, this.DesignMember.Members[i] };
					listDrawEnts.Add(dEntSegment);

					var segs = pDesMSegment.PrepareAssociatedDrawEntities();
					if (segs != null && segs.Count > 0)
						listDrawEnts.AddRange(segs);

					// segEntList and polylines3d are filled only for segments that produced an
					// entity, so they stay index-aligned. The label step relies on that alignment.
					segEntList.Add(dEntSegment);
					polylines3d.Add((pDesMSegment as MemberSegmentPresenter).Polyline);
				}
			}
			var label = this.Label;
			// Add Label
			if (!string.IsNullOrEmpty(label) && polylines3d.Count > 0)
			{
				double totalLength = 0;
				List<double> partLength = new List<double>();
				for (int i = 0; i < polylines3d.Count; i++)
				{
					var sectionLength = polylines3d[i].GetLength();
					partLength.Add(sectionLength);
					totalLength += sectionLength;
				}
				// The label goes on the segment that contains the midpoint of the summed lengths.
				// With lengths 2 and 6 the middle is 4: segment 0 ends at 2 and segment 1 spans 2
				// to 8, so idxL = 1. If no segment matches, idxL stays 0.
				double middle = totalLength / 2;
				double currentLength = 0;
				int idxL = 0;
				for (int i = 0; i < partLength.Count; i++)
				{
					if (currentLength.IsLesser(middle, 1e-10) && (currentLength + partLength[i]).IsGreater(middle, 1e-10))
					{
						idxL = i;
						break;
					}
					// A midpoint lying on a joint (within 1e-10) picks the next segment. Lengths
					// 2, 3, 5 give a middle of 5, which equals 2 + 3 at i = 1, so idxL = 2;
					// Math.Min keeps the index inside the list.
					if ((currentLength + partLength[i]).IsEqual(middle, 1e-10))
					{
						idxL = Math.Min(i + 1, partLength.Count - 1);
						break;
					}
					else
					{
						currentLength += partLength[i];
					}
				}

				// The label is anchored at parameter 0.6 of the chosen segment's polyline.
				IPoint3D pointL = polylines3d[idxL].GetPointOnPolyLine(0.6);
				string fontFamilyName = this.FontFamilyName;
				float heightInModelUnits = this.FontSize;
				Color color = this.LabelColor;
				ILabel label3D = GraphicModelFactory.CreateLabel(pointL, label, fontFamilyName, heightInModelUnits, color, true);
				// If no label object is created, the segment entities already added are kept and
				// only the label is dropped.
				if (label3D == null) return;
				label3D.Layer = LabelLayer.Screen;
				label3D.Fill = this.FillLabelBackGround;

				label3D.FillColor = this.LabelBackgroundColor;
				// Attached to the chosen segment's entity rather than added as a separate entity.
				segEntList[idxL].Labels.Add(label3D);
			}
		}
		

		private IMatrix44 GetMemberLcs()
		{
			IMember1D m1 = this.DesignMember.Members.OfType<IMember1D>().FirstOrDefault();
			// Null when the design member has no 1D member, which LCS treats as no axes.
			return m1?.GetLcsOnPosition(0);
		}
		#endregion
	}

	#endregion
}
