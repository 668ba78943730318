/*
 * Tests cross-section storage and section geometry. Cross-sections and their materials are written
 * in one repository transaction, then read back by id with shapes, parts and stress points intact.
 * The envelope tests check each shape's bounding box and where its centroid lies in it. The
 * reference-line, centroid-axis and swept-box tests build on those offsets, adding insertion
 * points and eccentricities. Further tests cover listing and remapping weld materials, default
 * names built from the shape, and when a cold-formed centre line counts as closed.
 */
using PrideZa.DataModel;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Enums;
using PrideZa.DataModel.Common.Geometry2D;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.CrossSections.Services;
using PrideZa.DataModel.CrossSections.Services.Geometry;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.CrossSections.Shapes.SteelRolled;
using PrideZa.DataModel.CrossSections.Shapes.SteelWelded;
using PrideZa.DataModel.Materials.Concrete;
using PrideZa.DataModel.Materials.Steel;
using PrideZa.DataModel.Materials.Welding;
using Xunit;

namespace Backend.Tests;

public class Part036CrossSectionsTests
{
    /// <summary>
    /// IPE 300 dimensions in metres, shared by the storage, envelope and naming tests; the naming
    /// rows read 150x300x10.7x7.1 from these values scaled to millimetres.
    /// </summary>
    private static SteelRolledI Ipe300() => new() { Width = 0.15, Height = 0.3, FlangeThickness = 0.0107, WebThickness = 0.0071, WebFlangeRadius = 0.015 };

    [Fact]
    public async Task Cross_sections_added_in_a_transaction_read_back_with_their_shapes_and_materials()
    {
        var root = new DataModelRoot();
        var repository = root.GetRepository();
        var steel = new MaterialSteelEN { Name = "S355", Fy = 355e6 };
        var concrete = new MaterialConcreteEN { Name = "C30/37" };
        var rolled = new SingleComponentCrossSection { UserName = "IPE300", Shape = Ipe300(), Material = steel };
        var slab = new SingleComponentCrossSection { Shape = new ConcreteRectangle { Width = 0.4, Height = 0.6 }, Material = concrete, CrossSectionRotation = 0.5 };

        // All four entities are written in one transaction; the reads below run only after it has
        // been awaited.
        await root.ExecuteInTransactionAsync(() =>
        {
            repository.Update(steel);
            repository.Update(concrete);
            repository.Update(rolled);
            repository.Update(slab);
        });

        var readRolled = repository.GetById<SingleComponentCrossSection>(rolled.Id);
        var i = Assert.IsType<SteelRolledI>(readRolled.Shape);
        Assert.Equal((0.15, 0.3, 0.0107, 0.0071, 0.015), (i.Width, i.Height, i.FlangeThickness, i.WebThickness, i.WebFlangeRadius));
        Assert.Equal("IPE300", readRolled.UserName);
        Assert.Equal(steel.Id, readRolled.Material.Id);
        // The material reads back as its concrete subtype, so the steel-specific Fy survives
        // storage.
        Assert.Equal(355e6, Assert.IsType<MaterialSteelEN>(readRolled.Material).Fy);

        var readSlab = repository.GetById<SingleComponentCrossSection>(slab.Id);
        var rectangle = Assert.IsType<ConcreteRectangle>(readSlab.Shape);
        Assert.Equal((0.4, 0.6), (rectangle.Width, rectangle.Height));
        Assert.Equal(0.5, readSlab.CrossSectionRotation);
        Assert.Equal("C30/37", readSlab.Material.Name);

        // The shapes are aggregated by their cross-sections, so they are stored as entities of their own.
        Assert.NotNull(repository.GetById<SteelRolledI>(i.Id));
        Assert.NotNull(repository.GetById<ConcreteRectangle>(rectangle.Id));
    }

    [Fact]
    public async Task Multi_component_cross_section_reads_back_its_parts_and_stress_points()
    {
        var root = new DataModelRoot();
        var repository = root.GetRepository();
        var steel = new MaterialSteelEN { Name = "S235" };
        var part = new CrossSectionPart { PartId = 1, Name = "web", Shape = new SteelRolledRectangle { Width = 0.01, Height = 0.2 }, Material = steel };
        // The stress point names its part by PartId 1, the same value the part carries.
        var css = new MultiComponentCrossSection
        {
            Parts = EntityList.Create(part),
            StressPoints = [new CrossSectionStressPoint { Id = 7, PartId = 1, OffsetZ = 0.1 }],
        };

        await root.ExecuteInTransactionAsync(() =>
        {
            repository.Update(steel);
            repository.Update(css);
        });

        var read = repository.GetById<MultiComponentCrossSection>(css.Id);
        var readPart = Assert.Single(read.Parts);
        Assert.Equal(("web", 0.2), (readPart.Name, Assert.IsType<SteelRolledRectangle>(readPart.Shape).Height));
        Assert.Equal(steel.Id, readPart.Material.Id);
        Assert.Equal(7, Assert.Single(read.StressPoints).Id);
    }

    /// <summary>
    /// Each row gives the shape, the box width and height, then the centroid's distance from the
    /// box's left edge (y) and bottom edge (z). For the T, the flange (0.2 x 0.02 = 0.004) sits
    /// 0.01 from the top and the web (0.18 x 0.02 = 0.0036) sits 0.11 from the top. The centroid is
    /// therefore (0.00004 + 0.000396) / 0.0076 = 0.0573684 below the top. The welded T has the same
    /// parts and so the same value.
    /// </summary>
    public static TheoryData<Shape, double, double, double, double> Envelopes => new()
    {
        // Doubly symmetric: the centroid is the middle of the box.
        { Ipe300(), 0.15, 0.3, 0.075, 0.15 },
        // A T has its centroid towards its flange; mirrored about y the flange is at the bottom.
        { new SteelRolledT { Width = 0.2, Height = 0.2, FlangeThickness = 0.02, WebThickness = 0.02 }, 0.2, 0.2, 0.1, 0.2 - 0.0573684 },
        { new SteelRolledT { Width = 0.2, Height = 0.2, FlangeThickness = 0.02, WebThickness = 0.02, MirrorY = true }, 0.2, 0.2, 0.1, 0.0573684 },
        // An angle L100x10 without fillets; mirrored about z its vertical leg is on the right.
        { new SteelRolledAngle { Width = 0.1, Height = 0.1, Thickness = 0.01 }, 0.1, 0.1, 0.0286842, 0.0286842 },
        { new SteelRolledAngle { Width = 0.1, Height = 0.1, Thickness = 0.01, MirrorZ = true }, 0.1, 0.1, 0.1 - 0.0286842, 0.0286842 },
        // Hollow shapes keep the hole out of the area but not out of the box.
        { new ConcreteRectangleHollow { Width = 0.4, Height = 0.6, ThicknessLeft = 0.2, ThicknessRight = 0.1, ThicknessTop = 0.1, ThicknessBottom = 0.1 }, 0.4, 0.6, 0.19, 0.3 },
        { new SteelRolledCircularHollowSection { Radius = 0.1, Thickness = 0.01 }, 0.2, 0.2, 0.1, 0.1 },
        // Two channels with their open sides facing, 0.1 apart.
        { new SteelRolledDoubleU { Distance = 0.1, OpenSideInward = true, Subshape = new SteelRolledChannel { Width = 0.1, Height = 0.2, WebThickness = 0.01, FlangeThickness = 0.01 } }, 0.3, 0.2, 0.15, 0.1 },
        // A welded T is as high as its web and flange together.
        { new SteelWeldedT { FlangeWidth = 0.2, FlangeThickness = 0.02, WebHeight = 0.18, WebThickness = 0.02 }, 0.2, 0.2, 0.1, 0.2 - 0.0573684 },
    };

    /// <summary>
    /// Angle: the legs 0.1 x 0.01 (area 0.001, centre 0.05) and 0.09 x 0.01 (area 0.0009, centre
    /// 0.005) give y = 0.0000545 / 0.0019 = 0.0286842. Hollow rectangle: the 0.24 box at y 0.2,
    /// less a 0.1 x 0.4 hole centred at 0.25, gives (0.048 - 0.01) / 0.2 = 0.19. Double channel:
    /// 0.1 + 0.1 gap + 0.1 = 0.3 wide. The comparisons use six decimals.
    /// </summary>
    [Theory]
    [MemberData(nameof(Envelopes))]
    public void Envelope_gives_the_box_and_where_the_centroid_lies_in_it(Shape shape, double width, double height, double centroidY, double centroidZ)
    {
        Assert.True(MemberVolumeGeometry.TryGetEnvelope(shape, out SectionEnvelope envelope));
        Assert.Equal(width, envelope.Width, 6);
        Assert.Equal(height, envelope.Height, 6);
        Assert.Equal(centroidY, envelope.CentroidY, 6);
        Assert.Equal(centroidZ, envelope.CentroidZ, 6);
    }

    [Fact]
    public void Envelope_is_refused_for_no_shape_or_no_area()
    {
        // Three cases are refused: no shape, a zero width, and a polygon of two vertices, which
        // encloses no area.
        Assert.False(MemberVolumeGeometry.TryGetEnvelope(null, out _));
        Assert.False(MemberVolumeGeometry.TryGetEnvelope(new ConcreteRectangle { Width = 0, Height = 0.5 }, out _));
        Assert.False(MemberVolumeGeometry.TryGetEnvelope(new SteelColdFormedRegPolygon { Radius = 0.1, Vertices = 2, Thickness = 0.002, FoldRadius = 0 }, out _));
    }

    /// <summary>
    /// On a 0.4 x 0.5 rectangle, each row gives the reference line's offset from the centroid: half
    /// the width sideways and half the height up or down, so LeftTop is (-0.2, 0.25).
    /// </summary>
    [Theory]
    [InlineData(InsertionPoints.CenterMiddle, false, 0.0, 0.0)]
    [InlineData(InsertionPoints.LeftTop, false, -0.2, 0.25)]
    [InlineData(InsertionPoints.RightBottom, false, 0.2, -0.25)]
    [InlineData(InsertionPoints.MiddleTop, false, 0.0, 0.25)]
    public void Reference_line_lies_at_the_insertion_point_of_the_envelope(InsertionPoints insertionPoint, bool mirrorY, double horizontal, double vertical)
    {
        var shape = new ConcreteRectangle { Width = 0.4, Height = 0.5 };
        var (y, z) = AddedMemberReferenceAnchor.CentroidToReferenceLine(shape, insertionPoint, mirrorY);
        Assert.Equal(horizontal, y, 9);
        Assert.Equal(vertical, z, 9);
    }

    [Fact]
    public void Reference_line_of_an_asymmetric_section_turns_over_with_the_member()
    {
        var tee = new SteelRolledT { Width = 0.2, Height = 0.2, FlangeThickness = 0.02, WebThickness = 0.02 };
        // Unmirrored, the flange is on top and MiddleTop lies 0.0573684 above the centroid;
        // mirrored, the top is the web's end, 0.2 - 0.0573684 = 0.1426316 away.
        Assert.Equal(0.0573684, AddedMemberReferenceAnchor.CentroidToReferenceLine(tee, InsertionPoints.MiddleTop, false).Vertical, 6);
        Assert.Equal(0.1426316, AddedMemberReferenceAnchor.CentroidToReferenceLine(tee, InsertionPoints.MiddleTop, true).Vertical, 6);
        // Top21 is not handled and throws rather than returning an offset.
        Assert.Throws<NotSupportedException>(() => AddedMemberReferenceAnchor.CentroidToReferenceLine(tee, InsertionPoints.Top21, false));
    }

    [Fact]
    public void Centroid_line_is_moved_by_eccentricity_and_insertion_point()
    {
        var lcs = new PrideZa.DataModel.Common.Geometry3D.LocalCoordinateSystem
        {
            Origin = new(0, 0, 0), XAxis = new(1, 0, 0), YAxis = new(0, 1, 0), ZAxis = new(0, 0, 1),
        };
        var shape = new ConcreteRectangle { Width = 0.4, Height = 0.5 };

        // The reference line runs along the top of the section, so the centroid lies 0.25 below it; the local
        // eccentricity moves the start 0.1 along y.
        var (begin, end) = MemberCentroidAxisProjection.CentroidLineEndpoints(
            new(0, 0, 0), new(2, 0, 0), lcs, new(0, 0.1, 0), new(0, 0, 0), EccentricityReference.NodalPoint, shape, InsertionPoints.MiddleTop);
        // Begin receives the 0.1 offset, while end, given a zero eccentricity, keeps y 0; both
        // share the -0.25 drop from the MiddleTop insertion.
        AssertPoint((0, 0.1, -0.25), begin);
        AssertPoint((2, 0, -0.25), end);

        // The point (1, 3, 3) drops perpendicularly onto the centroid line from (0, 0, -0.25) to
        // (2, 0, -0.25), landing at x 1.
        var foot = MemberCentroidAxisProjection.ProjectOntoCentroidAxis(
            new(0, 0, 0), new(2, 0, 0), lcs, new(0, 0, 0), new(0, 0, 0), EccentricityReference.Global, shape, InsertionPoints.MiddleTop, new(1, 3, 3));
        AssertPoint((1, 0, -0.25), foot);

        // A decisive member crossing square to the bearing one meets its centroid line at x = 1.5; parallel ones meet nowhere.
        var crossing = MemberCentroidAxisProjection.IntersectBearingWithDecisive(
            new(0, 0, 0), new(2, 0, 0), lcs, new(0, 0, 0), new(0, 0, 0), EccentricityReference.Global, shape, InsertionPoints.CenterMiddle,
            new(1.5, -1, 1), new(1.5, 1, 1), lcs, new(0, 0, 0), new(0, 0, 0), EccentricityReference.Global, null, InsertionPoints.CenterMiddle);
        // The decisive line runs at z 1, one above the bearing's centroid line, yet the result
        // lies on the bearing's line at z 0. The decisive member passes a null shape and is still
        // accepted.
        AssertPoint((1.5, 0, 0), crossing);
        // A decisive line at y 1, parallel to the bearing one, gives null.
        Assert.Null(MemberCentroidAxisProjection.IntersectBearingWithDecisive(
            new(0, 0, 0), new(2, 0, 0), lcs, new(0, 0, 0), new(0, 0, 0), EccentricityReference.Global, shape, InsertionPoints.CenterMiddle,
            new(0, 1, 0), new(2, 1, 0), lcs, new(0, 0, 0), new(0, 0, 0), EccentricityReference.Global, shape, InsertionPoints.CenterMiddle));
    }

    [Fact]
    public void Boxes_enclose_the_section_swept_along_the_member_and_out_of_its_end()
    {
        var lcs = new PrideZa.DataModel.Common.Geometry3D.LocalCoordinateSystem
        {
            Origin = new(0, 0, 0), XAxis = new(1, 0, 0), YAxis = new(0, 1, 0), ZAxis = new(0, 0, 1),
        };
        var tee = new SteelRolledT { Width = 0.2, Height = 0.2, FlangeThickness = 0.02, WebThickness = 0.02 };

        // The centroid runs along x; the box's middle lies above it, halfway up the envelope.
        Assert.True(MemberVolumeGeometry.TrySweptVolume(
            new(0, 0, 0), new(4, 0, 0), lcs, new(0, 0, 0), new(0, 0, 0), EccentricityReference.Global, tee, InsertionPoints.CenterMiddle, out var swept));
        // 0.1084 / 0.76 = 0.1426316 is the centroid's height above the box bottom: moments 0.004 x
        // 0.19 + 0.0036 x 0.09 over area 0.0076, scaled by 100. Subtracting it from the half
        // height 0.1 puts the box middle at z -0.0426.
        AssertPoint((2, 0, 0.1 - (0.1084 / 0.76)), swept.Center);
        // The half extents are half the 4-long member along u, then half the 0.2 width and half
        // the 0.2 height across.
        Assert.Equal((2.0, 0.1, 0.1), (swept.HalfU, swept.HalfV, swept.HalfW));
        // A member whose ends coincide has zero length, so no box is made.
        Assert.False(MemberVolumeGeometry.TrySweptVolume(
            new(0, 0, 0), new(0, 0, 0), lcs, new(0, 0, 0), new(0, 0, 0), EccentricityReference.Global, tee, InsertionPoints.CenterMiddle, out _));

        // The end box reaches out of the end along its direction, the envelope plus the extension wide.
        Assert.True(MemberVolumeGeometry.TryGetEnvelope(tee, out var envelope));
        var box = default(PrideZa.DataModel.Common.Geometry3D.OrientedBox);
        // The box runs 0.3 out of the end at (4, 0, 0) along the given direction, so its centre
        // lies 0.15 beyond the end. Its half width 0.13 is the envelope's 0.1 plus the 0.03
        // extension.
        Assert.True(MemberVolumeGeometry.TryEndBox(new(4, 0, 0), new(2, 0, 0), lcs, ref envelope, 0.3, 0.03, ref box));
        AssertPoint((4.15, 0, 0), box.Center);
        Assert.Equal(0.15, box.HalfU, 9);
        Assert.Equal(0.13, box.HalfV, 9);
        // A direction square to the member's local x is refused.
        Assert.False(MemberVolumeGeometry.TryEndBox(new(4, 0, 0), new(0, 1, 0), lcs, ref envelope, 0.3, 0.03, ref box));
    }

    private static void AssertPoint((double X, double Y, double Z) expected, PrideZa.DataModel.Common.Geometry3D.Point3D? actual)
    {
        // Checking null first gives a clear failure instead of a NullReferenceException on the
        // coordinate reads.
        Assert.NotNull(actual);
        Assert.Equal(expected.X, actual.X, 9);
        Assert.Equal(expected.Y, actual.Y, 9);
        Assert.Equal(expected.Z, actual.Z, 9);
    }

    [Fact]
    public void Weld_materials_are_listed_once_and_mapped_once_each()
    {
        var e70 = new MaterialWeldingEN { Name = "E70" };
        var e80 = new MaterialWeldingEN { Name = "E80" };
        var box = new SteelWeldedBoxFlange
        {
            UpperFlangeWidth = 0.3, UpperFlangeThickness = 0.02, BottomFlangeWidth = 0.3, BottomFlangeThickness = 0.02,
            WebHeight = 0.4, WebThickness = 0.01, WebDistance = 0.2,
            TopLeftWeld = new WeldData { Size = 0.005, Material = e70 },
            TopRightWeld = new WeldData { Size = 0.005, Material = e70 },
            BottomLeftWeld = new WeldData { Size = 0.006, Material = e80 },
            BottomRightWeld = new WeldData { Size = 0.006 },
        };
        var css = new SingleComponentCrossSection { Shape = box, Material = new MaterialSteelEN() };

        // There are four welds but only two distinct materials: the two E70 welds share one
        // instance and the bottom-right weld has none, so each name appears once.
        Assert.Equal(["E70", "E80"], CrossSectionWeldMaterials.Of(css).Select(m => m.Name));

        int calls = 0;
        // The mapper runs once per distinct material, twice here, and its result replaces every
        // weld that referred to that material. The with expression yields a copy with a new id and
        // a primed name.
        var mapped = CrossSectionWeldMaterials.Map(css, m => { calls++; return m with { Id = Guid.NewGuid(), Name = m.Name + "'" }; });
        var welds = Assert.IsType<SteelWeldedBoxFlange>(mapped.Shape);
        Assert.Equal(2, calls);
        Assert.Equal(["E70'", "E70'", "E80'"], new[] { welds.TopLeftWeld, welds.TopRightWeld, welds.BottomLeftWeld }.Select(w => w!.Material.Name));
        Assert.Same(welds.TopLeftWeld!.Material, welds.TopRightWeld!.Material);
        // A weld without a material still has none after mapping.
        Assert.Null(welds.BottomRightWeld!.MaterialOrNull());
        // The original keeps its own materials.
        Assert.Equal("E70", box.TopLeftWeld.Material.Name);
    }

    /// <summary>
    /// Without a usable user name, the name is the shape type plus its dimensions times the scale:
    /// 0.0107 x 1000 = 10.7 by default, or 0.0107 x 100 = 1.07 with scale 100. A blank user name
    /// counts as none.
    /// </summary>
    [Theory]
    [InlineData("HEB", null, "HEB")]
    [InlineData(null, null, "SteelRolledI 150x300x10.7x7.1")]
    [InlineData(" ", 100.0, "SteelRolledI 15x30x1.07x0.71")]
    public void Name_is_the_users_or_one_made_from_the_shape(string? userName, double? scale, string expected)
    {
        var css = new SingleComponentCrossSection { UserName = userName, Shape = Ipe300(), Material = new MaterialSteelEN(), DefaultNameLengthScale = scale };
        Assert.Equal(expected, css.GetName());
    }

    /// <summary>
    /// The thickness 0.002 gives a tolerance of 0.001: a gap of 0.0009 still closes the polyline
    /// back to (0, 0), while a gap of 0.01 does not.
    /// </summary>
    [Theory]
    [InlineData(0.0, true)]
    [InlineData(0.0009, true)]
    [InlineData(0.01, false)]
    public void Centre_line_is_closed_when_its_ends_meet_within_half_the_sheet(double gap, bool closed)
    {
        var shape = new GeneralColdFormed
        {
            Thickness = 0.002,
            Radius = 0.004,
            Centerline = new PolyLine2D
            {
                StartPoint = new Point2D(0, 0),
                Segments =
                [
                    new LineSegment2D { EndPoint = new Point2D(0.1, 0) },
                    new LineSegment2D { EndPoint = new Point2D(0.1, 0.1) },
                    new LineSegment2D { EndPoint = new Point2D(gap, 0) },
                ],
            },
        };
        Assert.Equal(closed, ShapeGeometryConverter.IsClosedCentreLine(shape));
    }
}
