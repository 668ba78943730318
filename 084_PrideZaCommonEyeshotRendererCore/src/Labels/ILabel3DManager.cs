using System.Collections.Generic;
using System.Drawing;
using devDept.Geometry;

namespace PrideZa.Common.EyeshotRenderer.Core.Labels
{
    public interface ILabel3DManager
    {
        /// <summary>
        /// Returns two diagonal corners of the box of each visible label, as world points
        /// on the view-aligned plane passing through the label position.
        /// </summary>
        IReadOnlyList<Point3D> GetLabelBoxCorners();

        int LabelCount { get; }

        Label3D AddLabel(Point3D position, string text, bool visible, System.Drawing.Color color,
            System.Drawing.Color backgroundFillColor, string fontFamily, double fontSize, ContentAlignment contentAlignment,
            FontStyle fontStyle);

        void HideOccludedLabels();

        void HideOffScreenLabels();

        void RemoveLabel(Label3D label);

        /// <summary>
        /// Fills the array with the labels to draw, replacing it when its shape must change. A
        /// manager with no labels leaves a 0 by 0 array.
        /// </summary>
        void UpdateScreenPositions(ref Label3D[,] array);
    }
}
