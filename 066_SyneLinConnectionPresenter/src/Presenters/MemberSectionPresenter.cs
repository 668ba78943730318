/*
 * Shows the steel cross-section of a member as a selectable region drawn with the Complete region
 * strategy. On every read of Region, the region is built from the section shape and moved by the
 * section's LCS into global coordinates. The colour switches to the palette's current colour when
 * a section with the same Id is selected, and is otherwise a faint grey. No nodes or labels are
 * drawn.
 */
using CI.DataModel;
using CI.Geometry3D;
using CI.GraphicModel;
using CI.GraphicModel.Strategy.RegionStrategy;
using CI.Presenter;
using CI.Strategy.RegionStrategy;
using CI.PresentationStrategy;
using SyneLin.ConnectionPresenter.Structure;
using System;
using System.Linq;
using System.Windows.Media;
using System.Collections.Generic;

namespace SyneLin.ConnectionPresenter.Presenters
{
   
    /// <summary>
    /// This class presents a steel section of a member.
    /// </summary>
    public class MemberSectionPresenter : IPresenter, IRegionDrawStrategyData
    {
        private MemberSectionVM mySection;
        private IConnectionPresenterSetup mySmpSetup;

        public MemberSectionPresenter(MemberSectionVM section, IConnectionPresenterSetup smpSetup)
        {
            mySection = section;
            mySmpSetup = smpSetup;
            // DataElement starts as the section, but its public setter lets callers replace it
            // later.
            DataElement = mySection;
        }

        /// <inheritdoc/>
        public IRegion3D Region
        {
            get
            {
                // Starts from the section shape and transforms the new region with the section's
                // LCS into global coordinates before returning it.
                var region = new Region3D(mySection.SectionShape);
                Matrix44 mat = new Matrix44(mySection.LCS);
                GeomOperation.TransformToGCS(mat, region);
                return region;
            }
        }

        /// <inheritdoc/>
        public double OffsetX => 0;

        /// <inheritdoc/>
        public double OffsetY => 0;

        /// <inheritdoc/>
        public double OffsetZ => 0;

        /// <inheritdoc/>
        public double ScaleXYZ => 1;

        /// <inheritdoc/>
        public virtual Color Color
        {
            get
            {
                // Selection is matched by Id rather than by reference, so a different
                // MemberSectionVM instance with the same Id also counts as selected.
                if (mySmpSetup.SelectedItems.Any(item => item is MemberSectionVM && (item as MemberSectionVM).Id == mySection.Id))
                    return mySmpSetup.PaletteSetting.Current;

                return Color.FromArgb(20, 80, 80, 80); // with transparency
            }
        }

        /// <inheritdoc/>
        public Enum TypeStrategy => RegionStrategyTypes.Complete;

        /// <inheritdoc/>
        public string FontFamilyName => "Tahoma";

        /// <inheritdoc/>
        public float FontSize => mySmpSetup.Report ? 13 : 8.25f;

        /// <inheritdoc/>
        public string Label => string.Empty;

        /// <inheritdoc/>
        public bool FillLabelBackGround => true;

        /// <inheritdoc/>
        public Color LabelColor => Color.FromArgb(255, 00, 00, 00);

        /// <inheritdoc/>
        public Color LabelBackgroundColor => Color.FromArgb(255, 125, 125, 125);

        /// <inheritdoc/>
        public int UniqueID => GetHashCode();

        /// <inheritdoc/>
        public bool IsSelected { get; set; }

        public bool DrawNodeLabels => false;

        public int NodesCount => 0;

        public IPoint3D GetNode(int nodeIndex)
        {
            return null;
        }

        public string GetNodeLabel(int nodeIndex)
        {
            return "";
        }

        /// <inheritdoc/>
        public IModelItem DataElement { get; set; }

        /// <inheritdoc/>
        public IList<IDrawEntity> PrepareAssociatedDrawEntities()
        {
            return null;
        }

        public IDrawEntity PrepareDrawEntity()
        {
            // Each child entity and the container entity are marked selectable; when the factory
            // supplies no strategy, null is returned instead of an entity.
            var drawStrategy = StrategyFactory.GetRegionStrategy(this.TypeStrategy, true);
            if (drawStrategy != null)
            {
                var entity = drawStrategy.BuildDrawElement(this);
                foreach (var ent in entity.Entities)
                    ent.Selectable = true;
                entity.EntitySelectable = true;
                return entity;
            }
            return null;
        }
    }
}
