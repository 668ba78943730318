/*
 * Holds a clipping box as plain settable state: a local coordinate system, six extents and display
 * flags, with no logic of its own in these members.
 */
using CI.DataModel;
using CI.Geometry3D;
using SyneLin.Presentation.Scene3D;
using System;

namespace SyneLin.ConnectionPresenter.Connection
{
    public partial class ClippingBoxVM : IModelItem, IComparable, IClippingBox
    {
        public ClippingBoxVM()
        {
        }

        public int Id { get; set; }

        public IMatrix44 LCS { get; set; }

        /// <summary>
        /// Setters apply no checks, so an extent may be set to any value relative to its opposite
        /// side.
        /// </summary>
        public double Left { get; set; }

        public double Top { get; set; }

        public double Right { get; set; }

        public double Bottom { get; set; }

        public double Front { get; set; }

        public double Back { get; set; }

        public bool InEditMode { get; set; }

        public bool Capping { get; set; }

        public bool Reverse { get; set; }

        public bool ShowDimLines { get; set; }

        public bool ShowMembersLabels { get; set; }

        public bool ShowBoltsLabels { get; set; }

        public bool ShowWeldsLabels { get; set; }

        public string Name { get; set; }
    }
}
