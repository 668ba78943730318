/*
 * Supplies cross-section drawing data for a design member view model, so a polyline strategy can
 * render it as a full solid or as an outline, depending on the setup. PrepareDrawEntity first
 * records whether the underlying design member is selected. It then lets the strategy call back
 * into the per-element queries: cross-sections, eccentric offsets, rotations, mirroring and
 * component colours. Those queries index the view model's Elements, while the mirroring flags come
 * from the first 1D member of the wrapped design member. Web openings and nodes report none.
 */
using CI.DataModel;
using CI.Geometry3D;
using CI.GraphicModel;
using CI.GraphicModel.Strategy.PolylineStrategy;
using CI.Presenter;
using CI.PresentationStrategy;
using CI.StructModel.Libraries.CrossSection;
using CI.StructModel.Libraries.Material;
using CI.StructModel.Structure;
using SyneLin.ConnectionPresenter.Presenters;
using SyneLin.ConnectionPresenter.Setup;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace SyneLin.ConnectionPresenter.Presenters
{
    #region DesignMemberPresenter
    public class DesignMemberPresenter2 : IPresenter
    {
        #region Private attributes
        private readonly IStructMemberPresenterSetup setup;
        private readonly bool _autoHideLabels;
        /// <summary>
        /// Replaced by the DataElement setter; a value that is not a DesignMemberVM makes it null.
        /// </summary>
        private DesignMemberVM designMember; 
        /// <summary>
        /// Set in InitializePropertiesAccToSetup and read by GetCrossSectionComponentColor, so
        /// colours depend on the last PrepareDrawEntity call.
        /// </summary>
        private bool isCurrent;

        public DesignMemberPresenter2(DesignMemberVM designMember, IStructMemberPresenterSetup setup, bool autoHideLabels)
        {
            this.designMember = designMember;
            this.setup = setup;
            this._autoHideLabels = autoHideLabels;
            this.InitializeDefaultValue();
        }
        #endregion

        #region ILine3DStrategyData interface

        public double AxisLength
        {
            get
            {
                return 0.1;
            }
        }

        public Color Color
        {
            get
            {
                // Ignores selection; selection colouring goes through
                // GetCrossSectionComponentColor instead.
                return setup.PaletteSetting.Members;
            }
        }

        public IModelItem DataElement
        {
            get
            {
                return designMember;
            }
            set
            {
                designMember = value as DesignMemberVM;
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

        public bool DrawNodeLabels
        {
            get
            {
                return false;
            }
        }

        public bool FillLabelBackGround
        {
            get
            {
                return true;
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

        public bool IsHighLighted { get; private set; }

        public bool IsHighlightLine
        {
            get
            {
                return false;
            }
        }

        public bool IsSelected { get; private set; }

        public string Label
        {
            get
            {
                // A null setup is treated like DrawMemberLabel being off, so no label is shown.
                if (!(this.setup?.DrawMemberLabel ?? false))
                    return null;
                return this.designMember.Name;
            }
        }

        public Color LabelBackgroundColor
        {
            get
            {
                return PresentersHelper.LabelBackgroundColor;
            }
        }

        public Color LabelColor
        {
            get
            {
                return PresentersHelper.LabelColor;
            }
        }

        public IList<IMatrix44> LCS
        {
            get
            {
                List<IMatrix44> matrixList = new List<IMatrix44>();
                IMatrix44 matrix = this.GetMemberLcs();
                if (matrix != null)
                {
                    double scale = 0.3;
                    Matrix44 newMatrix = new Matrix44(matrix);
                    // Origin is the first polyline point moved 0.3 back along local X, and
                    // orientation comes from the first 1D member at position 0. An empty point
                    // list gives no axes.
                    IList<IPoint3D> allPoints = this.designMember.DesignMember.Members
                        .OfType<IMember1D>().FirstOrDefault().Geometry.GetPolylinePoints();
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

        public Color LCSAxisXColor
        {
            get
            {
                return PresentersHelper.LCSAxisXColor;
            }
        }

        public Color LCSAxisYColor
        {
            get
            {
                return PresentersHelper.LCSAxisYColor;
            }
        }

        public Color LCSAxisZColor
        {
            get
            {
                return PresentersHelper.LCSAxisZColor;
            }
        }

        public LinePattern LinePattern
        {
            get
            {
                return LinePattern.Thick;
            }
        }

        public float LineThickness
        {
            get
            {
                return 1;
            }
        }

        public int NodesCount
        {
            get
            {
                return 0;
            }
        }

        public double OffsetBegin
        {
            get
            {
                return 0;
            }
        }

        public double OffsetEnd
        {
            get
            {
                return 0;
            }
        }

        public IPolyLine3D Polyline
        {
            get
            {
                return designMember.Geometry;
            }
        }

        public double ScaleY
        {
            get
            {
                return 1;
            }
        }

        public double ScaleZ
        {
            get
            {
                return 1;
            }
        }

        public Enum TypeStrategy
        {
            get
            {
                // "??" binds tighter than "?:", so a null setup counts as false and gives
                // CssOutlineClean. DrawBeamModel true gives CssCompleteClean.
                return this.setup?.DrawBeamModel??false ? PolylineStrategyTypes.CssCompleteClean : PolylineStrategyTypes.CssOutlineClean;
            }
        }

        public int UniqueID
        {
            get
            {
                return this.designMember.GetType().GetHashCode() + this.designMember.Id;
            }
        }

        public int WebOpeningCount
        {
            get
            {
                return 0;
            }
        }

        public ICrossSection GetCrossSectionAtElement(int index, bool begin)
        {
            // An out-of-range index falls through to the first element's begin cross-section.
            if (index >= 0 && index < this.designMember.Elements.Count)
            {
                IElement1D elem = this.designMember.Elements[index];
                ICrossSection ics = begin ? elem.CrossSectionBegin : elem.CrossSectionEnd;
                // An element without an end cross-section uses its begin section at both ends.
                if (ics == null)
                    ics = elem.CrossSectionBegin;
                return ics;
            }
            return this.designMember.Elements[0].CrossSectionBegin;
        }
        public Color GetCrossSectionComponentColor(ICrossSection crossSection, ICssComponent crossSectionComponent)
        {
			Color color = setup.PaletteSetting.Members;
			// Concrete components take the concrete colour; every other material uses the member
			// colour.
			if (crossSectionComponent.Material is IMatConcrete)
				color = setup.PaletteSetting.Concrete;

			// A current member replaces either material colour with the Current colour. Both paths
			// pass through SetAccToSetup.
			if (!this.isCurrent)
				return PresentersHelper.SetAccToSetup(color, setup);
			else
				return PresentersHelper.SetAccToSetup(setup.PaletteSetting.Current, setup);
		}

		public bool GetMirrorY(int index)
        {
            // The index is ignored: every element gets the first 1D member's mirroring. First
            // throws InvalidOperationException when there is no 1D member.
            return this.GetCurrentMember().MirrorY;
        }
        public bool GetMirrorZ(int index)
        {
            return this.GetCurrentMember().MirrorZ;
        }

        private IMember1D GetCurrentMember()
        {
            return this.designMember.DesignMember.Members.OfType<IMember1D>().First();
        }
        public IPoint3D GetNode(int nodeIndex)
        {
            return null;
        }
        public string GetNodeLabel(int nodeIndex)
        {
            return string.Empty;
        }
        public Vector3D GetOffset(int index, bool begin)
        {
            Vector3D offset = new Vector3D();
            // X end offsets apply only at the outer ends. The begin of element 0 gets
            // OffsetXBegin, and the end of the last element gets OffsetXEnd negated so it points
            // back along the member. With a single element, index 0 with begin false reaches the
            // second branch.
            if (index == 0 && begin)
            {
                offset.DirectionX = this.designMember.OffsetXBegin;
            }
            else if (!begin && (index == this.designMember.Elements.Count - 1))
            {
                offset.DirectionX = -this.designMember.OffsetXEnd;
            }
            // Fetched before the range check, so a design member without 1D members throws even
            // for an out-of-range index.
            IMember1D member = this.GetCurrentMember();
            if (index >= 0 && index < this.designMember.Elements.Count)
            {
                var elem = this.designMember.Elements[index];
                // The element's eccentricity at relative position 0 (begin) or 1 (end) is added to
                // the X offset, using the first member's mirror flags. An out-of-range index
                // returns only the X part.
                offset += elem.GetEccentricity(begin ? 0 : 1,false,true,true,member.MirrorY, member.MirrorZ);
            }
            return offset;
        }

        public double GetRotation(int index, bool begin)
        {
            if (index >= 0 && index < this.designMember.Elements.Count)
            {
                // Rotation is stored per element, so the begin and end of one element share it.
                return this.designMember.Elements[index].RotationRx;
            }
            return 0;
        }
        public double GetWebOpeningExcentricityZ(int index)
        {
            return 0;
        }
        public double GetWebOpeningHeight(int index)
        {
            return 0;
        }
        public double GetWebOpeningRadius(int index)
        {
            return 0;
        }
        public WebOpeningShape GetWebOpeningShape(int index)
        {
            return default(WebOpeningShape);
        }
        public double GetWebOpeningWidth(int index)
        {
            return 0;
        }

        public IPointOnLine GetWebOpeningXPosition(int index)
        {
            return null;
        }

        public bool IsTaperedElement(int index)
        {
            if (index >= 0 && index < this.designMember.Elements.Count)
            {
                IElement1D elem = this.designMember.Elements[index];
                // "!=" on interface references compares identity, so two distinct cross-section
                // objects count as tapered even when their data match. A null end section counts
                // as not tapered.
                return elem.CrossSectionEnd != null && elem.CrossSectionBegin != elem.CrossSectionEnd;
            }
            return false;
        }
        public IList<IDrawEntity> PrepareAssociatedDrawEntities()
        {
            return null;
        }

        public IDrawEntity PrepareDrawEntity()
        {
            this.InitializePropertiesAccToSetup();                  
            // The autoHideLabels flag given to the constructor is passed to the factory in place
            // of a fixed value.
            IDrawStrategy strategy = StrategyFactory.GetPolyLineStrategy(TypeStrategy, _autoHideLabels);
            if (strategy is null)
                return null;

            return strategy.BuildDrawElement(this);
        }

        public void ReadWebOpeningsOnBeam()
        {
        }
        #endregion

        #region Helper Methods

        private IMatrix44 GetMemberLcs()
        {
            IMember1D m1 = this.designMember.DesignMember.Members.OfType<IMember1D>().FirstOrDefault();
            // Null when there is no 1D member; LCS then returns an empty list.
            return m1?.GetLcsOnPosition(0);
        }

        private void InitializeDefaultValue()
        {

        }
        private void InitializePropertiesAccToSetup()
        {
            this.IsHighLighted = false;

            this.IsSelected = false;

            // The wrapped design member, not the view model, is checked against SelectedItems.
            // IsSelected and IsHighLighted stay false, so selection shows only through the
            // component colours.
            this.isCurrent = this.setup.SelectedItems.Contains(this.designMember.DesignMember);
        }
        #endregion
    }

    #endregion
}
