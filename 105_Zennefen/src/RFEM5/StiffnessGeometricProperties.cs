/*
 * Groups fifteen double dimensions, such as diameter, heights, spacings, thicknesses and widths,
 * several with X and Y variants, plus two flange widths. SurfaceStiffness embeds it inline, so
 * this field order is part of that struct's layout.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zennefen.RFEM5
{
    [ComVisible(true)]
    [StructLayout(LayoutKind.Sequential)]
    public struct StiffnessGeometricProperties
    {
        public double Diameter;
        public double Height;
        public double HeightX;
        public double HeightY;
        public double Spacing;
        public double SpacingX;
        public double SpacingY;
        public double Thickness;
        public double ThicknessX;
        public double ThicknessY;
        public double Width;
        public double WidthX;
        public double WidthY;
        public double TopFlangeWidth;
        public double BottomFlangeWidth;
    }
}
