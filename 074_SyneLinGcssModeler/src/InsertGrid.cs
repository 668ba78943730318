/*
 * Draws a rectangle outline with ten numbered reference points, marking the chosen insertion point
 * with a target and the others with circles. The rectangle corners and each point are mapped
 * through the stored transformation before drawing, while each label takes its alignment from
 * GetAlign. GetPoint is public and static, so callers outside the drawing can use the same
 * index-to-point mapping; indices outside 0 to 9 throw in both helpers.
 */
using System.Windows;
using System.Windows.Media;
using CI.GiCL2D;
using CI.SceneDrw2D;
using CI.SceneDrw2D.Scene2D;
using Pen = CI.SceneDrw2D.Scene2D.Pen;

namespace SyneLin.GcssModeler
{
    class InsertGrid : ItemBase
    {
        private const double DefaultTextSize = -0.007;
        /// <summary>
        /// Stored in untransformed coordinates; Boundary reports it as is, not after the
        /// transformation.
        /// </summary>
        private Rect rect;
        /// <summary>
        /// Index of the point drawn with a target mark; a value outside 0 to 9 leaves every point
        /// as a circle.
        /// </summary>
        private int insertPoint;
        private Matrix transformation;

        public InsertGrid(Rect rect, int insertPoint, Matrix transformation, Pen pen)
        {
            this.rect = rect;
            this.insertPoint = insertPoint;
            this.transformation = transformation;
            this.Pen = pen;
        }

        public Pen Pen { get; set; }

        public override Rect2D Boundary => (Rect2D)rect;

        public override bool Draw(ISceneDC context)
        {
            // A null item context means nothing is drawn and Draw returns false.
            ISceneItemDC sceneItemDC = context.OpenSceneItemDC(this);
            if (sceneItemDC != null)
            {
                Pen tmpPen = Pen;
                if (tmpPen == null) tmpPen = context.FindDefaultPen();

                // The first corner is repeated at the end so the polyline closes.
                System.Windows.Point[] pts =
                {
                    rect.BottomLeft, rect.BottomRight, rect.TopRight, rect.TopLeft, rect.BottomLeft
                };

                // The array overload transforms the points in place.
                transformation.Transform(pts);

                sceneItemDC.DrawPolyLine(pts, tmpPen);
                FontPattern fontPattern = new FontPattern(FontPattern.Default.FontFamily, Colors.Gray, 0, null);
                double textSize = context.DependLength(-0.0049);

                for (int i = 0; i < 10; i++)
                {
                    System.Windows.Point pt = GetPoint(rect, i);
                    pt = transformation.Transform(pt);
                    sceneItemDC.DrawText(i.ToString(), textSize, pt, 0, default(System.Windows.Point), GetAlign(i),
                        fontPattern);

                    if (i == insertPoint)
                    {
                        sceneItemDC.DrawMark(pt, MarkShape.Target, textSize / 2, Colors.Black, Colors.Red);
                    }
                    else
                    {
                        sceneItemDC.DrawMark(pt, MarkShape.Circle, textSize / 2, Colors.Black, Colors.Red);
                    }
                }

                context.CloseSceneItemDC(sceneItemDC);
                return true;
            }

            return false;
        }

        public override bool IsDependToOutput(ISceneDC context, DependtToOutputFlags flags)
        {
            // Output dependence follows the pen Draw would use, which is the default pen when none
            // is set.
            if (Pen != null) return Pen.IsDependToOutput(flags);
            return context.FindDefaultPen().IsDependToOutput(flags);
        }

        /// <summary>
        /// Rows run bottom (1 to 3), middle (4 to 6) and top (7 to 9), left to right; point 0 is
        /// the origin whatever the rect. For a Rect at X 0, Y 0 with width 10 and height 4,
        /// BottomLeft is (0,4), so point 2 is (5,4) and point 5 is (5,2).
        /// </summary>
        public static System.Windows.Point GetPoint(Rect grid, int insertPoint)
        {
            switch (insertPoint)
            {
                case 0: return new System.Windows.Point(0, 0);
                case 1: return grid.BottomLeft;
                case 2: return grid.BottomLeft + new System.Windows.Vector(grid.Width / 2, 0);
                case 3: return grid.BottomRight;

                case 4: return grid.TopLeft + new System.Windows.Vector(0, grid.Height / 2);
                case 5: return grid.TopLeft + new System.Windows.Vector(grid.Width / 2, grid.Height / 2);
                case 6: return grid.TopRight + new System.Windows.Vector(0, grid.Height / 2);

                case 7: return grid.TopLeft;
                case 8: return grid.TopLeft + new System.Windows.Vector(grid.Width / 2, 0);
                case 9: return grid.TopRight;
                default: throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// Rows 4 to 6 and 7 to 9 use the same alignments, so only point 0 and the bottom row
        /// differ.
        /// </summary>
        static TextAlign GetAlign(int insertPoint)
        {
            switch (insertPoint)
            {
                case 0: return TextAlign.BaseLeft;
                case 1: return TextAlign.LeftBase;
                case 2: return TextAlign.HCenterBase;
                case 3: return TextAlign.RightBase;

                case 4: return TextAlign.LeftHCenter;
                case 5: return TextAlign.VCenterHCenter;
                case 6: return TextAlign.RightHCenter;

                case 7: return TextAlign.LeftHCenter;
                case 8: return TextAlign.VCenterHCenter;
                case 9: return TextAlign.RightHCenter;

                default: throw new System.NotImplementedException();
            }
        }
    }
}
