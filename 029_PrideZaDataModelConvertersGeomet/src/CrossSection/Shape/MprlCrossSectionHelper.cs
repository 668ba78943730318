/*
 * Maps a library cross-section onto the matching target steel shape according to its cross-section
 * type, copying catalogue dimensions into shape properties. Each case casts the generic Dimension
 * to the interface for that type, so a dimension object of another type throws
 * InvalidCastException. The mirror arguments reach only the Angle and Channel cases. Any type
 * without a case throws NotSupportedException, which the callers do not catch.
 */
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.CrossSections.Shapes.SteelRolled;
using SyneLin.MprlModel.CrossSections;

namespace PrideZa.DataModel.Converters.Geometric.CrossSection.Shape
{
    /// <summary>
    /// Converts a library cross-section (<see cref="IMprlCrossSection"/>) to a target steel shape.
    /// </summary>
    public static class MprlCrossSectionHelper
    {
        /// <summary>
        /// Converts an MPRL cross-section to the equivalent target steel shape.
        /// <paramref name="mirrorY"/> and <paramref name="mirrorZ"/> map the source's mirror flags to
        /// <see cref="SteelRolledAngle.MirrorY"/> and <see cref="SteelRolledAngle.MirrorZ"/>, so a named Angle that
        /// the source mirrored about either axis keeps that mirroring. A Channel takes only <paramref name="mirrorZ"/>,
        /// a T section takes its y-mirroring from the catalogue dimension, and the other shapes take no mirror flags.
        /// </summary>
        /// <param name="mprlCrossSection">The library cross-section.</param>
        /// <param name="mirrorY">Whether the source mirrored the cross-section about the global y-axis.</param>
        /// <param name="mirrorZ">Whether the source mirrored the cross-section about the global z-axis.</param>
        /// <returns>The target shape.</returns>
        /// <exception cref="System.NotSupportedException">Thrown for an unsupported cross-section type.</exception>
        public static PrideZa.DataModel.CrossSections.Shapes.Shape ConvertMprlCrossSection(IMprlCrossSection mprlCrossSection, bool mirrorY, bool mirrorZ)
        {
            switch (mprlCrossSection.CrossSectionType)
            {
                case SyneLin.MprlModel.CssType.Angle:
                    {
                        // Angle is the only shape that takes both mirror flags, and its
                        // CentroidPosition comes straight from the catalogue's Cx instead of being
                        // computed.
                        var dim = (ICssDimensionAngle)mprlCrossSection.Dimension;
                        return new SteelRolledAngle
                        {
                            Height = dim.D,
                            Width = dim.B,
                            Thickness = dim.t,
                            WebFlangeRadius = dim.rw,
                            EdgeRadius = dim.r2,
                            CentroidPosition = dim.Cx,
                            MirrorY = mirrorY,
                            MirrorZ = mirrorZ
                        };
                    }

                case SyneLin.MprlModel.CssType.Channel:
                    {
                        // Only mirrorZ reaches a Channel, so the mirrorY argument has no effect in
                        // this case.
                        var dim = (ICssDimensionChannel)mprlCrossSection.Dimension;
                        return new SteelRolledChannel
                        {
                            Height = dim.D,
                            Width = dim.B,
                            WebThickness = dim.tw,
                            FlangeThickness = dim.tf,
                            FlangeTaper = dim.tapperF,
                            WebFlangeRadius = dim.rw,
                            FlangeEdgeRadius = dim.r1,
                            MirrorZ = mirrorZ
                        };
                    }

                case SyneLin.MprlModel.CssType.CircularHollow:
                    {
                        var dim = (ICssDimensionCircularHollow)mprlCrossSection.Dimension;
                        // The catalogue D is halved to a radius: D = 168.3 gives Radius 84.15, and
                        // the wall thickness t is copied unchanged.
                        return new SteelRolledCircularHollowSection
                        {
                            Radius = dim.D / 2,
                            Thickness = dim.t
                        };
                    }

                case SyneLin.MprlModel.CssType.ISection:
                    {
                        var dim = (ICssDimensionISection)mprlCrossSection.Dimension;
                        return new SteelRolledI
                        {
                            Height = dim.D,
                            Width = dim.B,
                            WebThickness = dim.tw,
                            FlangeThickness = dim.tf,
                            FlangeTaper = dim.tapperF,
                            WebFlangeRadius = dim.rw,
                            EdgeRadius = dim.r1,
                        };
                    }

                case SyneLin.MprlModel.CssType.RectangularHollow:
                    {
                        var dim = (ICssDimensionRectangularHollow)mprlCrossSection.Dimension;
                        // The inner corner radius comes from r1 and the outer corner radius from
                        // r2.
                        return new SteelRolledRectangularHollowSection
                        {
                            Height = dim.D,
                            Width = dim.B,
                            Thickness = dim.t,
                            InnerRadius = dim.r1,
                            OuterRadius = dim.r2,
                        };
                    }

                case SyneLin.MprlModel.CssType.Rod:
                    {
                        // A rod is read through the circular bar interface. With Radius and
                        // Thickness both set to D / 2, D = 20 gives radius 10 and a wall of 10
                        // that reaches the centre.
                        var dim = (ICssDimensionCircularBar)mprlCrossSection.Dimension;
                        // A solid rod is modelled as a thick-walled circular hollow section.
                        return new SteelRolledCircularHollowSection { Radius = dim.D / 2, Thickness = dim.D / 2 };
                    }

                case SyneLin.MprlModel.CssType.SquareHollow:
                    {
                        var dim = (ICssDimensionSquareHollow)mprlCrossSection.Dimension;
                        // A square hollow section becomes the same rectangular hollow shape,
                        // reading Height from D and Width from B separately instead of treating
                        // them as equal.
                        return new SteelRolledRectangularHollowSection
                        {
                            Height = dim.D,
                            Width = dim.B,
                            Thickness = dim.t,
                            InnerRadius = dim.r1,
                            OuterRadius = dim.r2,
                        };
                    }

                case SyneLin.MprlModel.CssType.TSection:
                    {
                        var dim = (ICssDimensionTSection)mprlCrossSection.Dimension;
                        // The T section's y-mirroring comes from the catalogue's mirrorY, so the
                        // mirrorY argument is ignored here, and no z-mirroring is set.
                        return new SteelRolledT
                        {
                            Height = dim.D,
                            Width = dim.B,
                            FlangeThickness = dim.tf,
                            WebThickness = dim.tw,
                            FlangeTaper = dim.tapperF,
                            WebFlangeRadius = dim.rw,
                            FlangeEdgeRadius = dim.r1,
                            MirrorY = dim.mirrorY,
                        };
                    }

                case SyneLin.MprlModel.CssType.WideFlatPlate:
                    {
                        var dim = (ICssDimensionWideFlatPlate)mprlCrossSection.Dimension;
                        // A wide flat plate becomes a solid rectangle of D by B with no radii.
                        return new SteelRolledRectangle { Height = dim.D, Width = dim.B };
                    }

                default:
                    throw new System.NotSupportedException($"Cross-section type '{mprlCrossSection.CrossSectionType}' is not supported.");
            }
        }
    }
}
