/*
 * Tests `SimilarConnections.Group`, which sorts the connection points of an open model into groups
 * of alike joints and lists the ones it cannot read as not grouped, each with a reason. The nested
 * builder adds every object to one `OpenModel`. These are a steel material, sections, points, line
 * segments, elements, members and joints. All but the material and the joints take their ids from
 * one shared counter. Each test builds joints that are turned copies of one another, then changes
 * one property of one joint. The property is mirroring, a section, a broken reference, an
 * insertion point, an eccentricity or a roll. The test then checks which groups come back and, for
 * a joint that is left out, the reason given.
 */
using PrideZa.ModelCoordinator.ConnectionSimilarity;
using PrideZa.ModelCoordinator.ConnectionSimilarity.Engine;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Model;
using Xunit;

namespace Backend.Tests;

public class Part056ConnectionSimilarityTests
{
    /// <summary>
    /// Builds open models of joints: each joint is a continuous column, a beam ending at it and a
    /// brace ending at it, placed at its own node, turned about the vertical and optionally
    /// mirrored. The brace makes the joint differ from its mirror image.
    /// </summary>
    private sealed class Joints
    {
        /// <summary>
        /// Every builder method adds its object here, so the model a test passes to `Group` holds
        /// the whole joint graph.
        /// </summary>
        public readonly OpenModel Model = new();
        /// <summary>
        /// Shared by sections, points, segments, elements and members, so ids never repeat across
        /// those calls; joints use 100 plus the joint count instead.
        /// </summary>
        private int _id = 1;
        private readonly MatSteel _steel;

        public Joints()
        {
            _steel = new MatSteelEc2 { Id = 1, Name = "S355" };
            Model.MatSteel.Add(_steel);
        }

        public CrossSectionParameter RolledI(string name, double width, double height)
        {
            var css = new CrossSectionParameter { Id = _id++, Name = name, Material = new ReferenceElement(_steel) };
            // The third and fourth arguments scale with the height: for the 0.3 m IPE300 they are
            // 0.0075 and 0.012.
            CrossSectionFactory.FillRolledI(css, width, height, height / 40, height / 25, 0.015, 0, 0);
            Model.CrossSection.Add(css);
            return css;
        }

        public Point3D Point(double[] p)
        {
            // A new point is added on every call, even for equal coordinates, so member ends and
            // the joint node are distinct points.
            var point = new Point3D { Id = _id++, X = p[0], Y = p[1], Z = p[2] };
            Model.Point3D.Add(point);
            return point;
        }

        /// <summary>One member of one element from a to b, its web plane holding <paramref name="up"/>.</summary>
        public Member1D Member(double[] a, double[] b, double[] up, CrossSection section)
        {
            // Builds right-handed local axes: x runs along the member, z is `up` with its part
            // along x removed, and y = z × x. Example: the column at 0° has x = (0,0,1) and up =
            // (1,0,0), so z = (1,0,0) and y = (0,-1,0). `up` must not be parallel to b − a, or z
            // has zero length and `Unit` yields non-finite values.
            var x = Unit(Sub(b, a));
            var z = Unit(Sub(up, Scale(x, Dot(up, x))));
            var y = Cross(z, x);
            var segment = new LineSegment3D
            {
                Id = _id++,
                StartPoint = new ReferenceElement(Point(a)),
                EndPoint = new ReferenceElement(Point(b)),
                LocalCoordinateSystem = new CoordSystemByVector { VecX = V(x), VecY = V(y), VecZ = V(z) },
            };
            Model.LineSegment3D.Add(segment);
            // Begin and end share one section, so the element is prismatic; the "tapered" case
            // breaks this by changing only the end.
            var element = new Element1D
            {
                Id = _id++, Segment = new ReferenceElement(segment),
                CrossSectionBegin = new ReferenceElement(section), CrossSectionEnd = new ReferenceElement(section),
            };
            Model.Element1D.Add(element);
            // `_id` has already moved past the member's own id, so the name carries the next
            // number: a member with Id 7 is named "M8".
            var member = new Member1D { Id = _id++, Name = "M" + _id, Elements1D = { new ReferenceElement(element) } };
            Model.Member1D.Add(member);
            return member;
        }

        /// <summary>
        /// Adds the joint at <paramref name="node"/>, turned by <paramref name="degrees"/> about the
        /// vertical, mirrored first when asked (x to -x), with the given beam and brace sections.
        /// </summary>
        public ConnectionPoint Joint(double[] node, double degrees, bool mirrored, CrossSection column,
            CrossSection beam, CrossSection brace)
        {
            // Degrees to radians, since `T` feeds `Math.Cos` and `Math.Sin`.
            double t = degrees * Math.PI / 180;
            // Maps a local offset into the model: first x becomes −x when mirrored, then the
            // offset turns about the vertical. Example: at 90°, T(1,0,0) = (0,1,0); mirrored at 0°
            // it is (−1,0,0).
            double[] T(double x, double y, double z)
            {
                if (mirrored) x = -x;
                return new[] { Math.Cos(t) * x - Math.Sin(t) * y, Math.Sin(t) * x + Math.Cos(t) * y, z };
            }

            // Always (0,0,1), since mirroring touches only x and the turn is about z; the column
            // therefore runs 3 m below to 3 m above the node.
            var up = T(0, 0, 1);
            var col = Member(Sub(node, Scale(up, 3)), Add(node, Scale(up, 3)), T(1, 0, 0), column);
            // Beam of length 4 along the turned local x, with its web plane vertical.
            var bm = Member(node, Add(node, Scale(T(1, 0, 0), 4)), up, beam);
            // The brace rises along (0,1,1) in local terms, and its `up` (0,−1,1) is already
            // square to that direction. Mirroring moves the beam to −x but leaves the brace at +y.
            // That is why no turn maps a mirrored joint onto an unmirrored one.
            var br = Member(node, Add(node, Scale(T(0, 1, 1), 2)), T(0, -1, 1), brace);
            // The first joint gets Id 100 and name "J0", the fifth Id 104. Only the column is
            // continuous; the beam and the brace end at the node.
            var joint = new ConnectionPoint
            {
                Id = 100 + Model.ConnectionPoint.Count,
                Name = "J" + Model.ConnectionPoint.Count,
                Node = new ReferenceElement(Point(node)),
                ConnectedMembers =
                {
                    new ConnectedMember { Id = 1, MemberId = new ReferenceElement(col), IsContinuous = true },
                    new ConnectedMember { Id = 2, MemberId = new ReferenceElement(bm) },
                    new ConnectedMember { Id = 3, MemberId = new ReferenceElement(br) },
                },
            };
            Model.ConnectionPoint.Add(joint);
            return joint;
        }

        private static Vector3D V(double[] v) => new(v[0], v[1], v[2]);

        /// <summary>The beam (the second member) of a joint.</summary>
        public static Member1D Beam(ConnectionPoint joint) => (Member1D)joint.ConnectedMembers[1].MemberId.Element;
    }

    private static double[] P(double x, double y, double z) => new[] { x, y, z };
    private static double[] Add(double[] a, double[] b) => new[] { a[0] + b[0], a[1] + b[1], a[2] + b[2] };
    private static double[] Sub(double[] a, double[] b) => new[] { a[0] - b[0], a[1] - b[1], a[2] - b[2] };
    private static double[] Scale(double[] a, double s) => new[] { a[0] * s, a[1] * s, a[2] * s };
    private static double Dot(double[] a, double[] b) => a[0] * b[0] + a[1] * b[1] + a[2] * b[2];
    /// <summary>
    /// Divides by the length, so a zero vector gives non-finite components.
    /// </summary>
    private static double[] Unit(double[] a) => Scale(a, 1 / Math.Sqrt(Dot(a, a)));
    private static double[] Cross(double[] a, double[] b) =>
        new[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };

    /// <summary>
    /// The groups, and the ids within each group, keep the order `Group` returns them in; the
    /// assertions compare whole sequences, so order matters.
    /// </summary>
    private static List<int[]> Ids(ConnectionGrouping result) =>
        result.Groups.Select(g => g.ConnectionPointIds.ToArray()).ToList();

    [Fact]
    public void Group_puts_turned_copies_together_and_keeps_mirror_other_section_and_broken_joint_apart()
    {
        // Joints 100 to 102 are the same joint turned 0°, 90° and 200°, the third at another node
        // position. Joint 103 is mirrored, and 104 differs only in its brace section. Joint 105
        // has no node and no members. With the default call the mirror stays in a group of its
        // own, and each group's reference is its lowest id.
        var m = new Joints();
        var heb = m.RolledI("HEB200", 0.2, 0.2);
        var ipe300 = m.RolledI("IPE300", 0.15, 0.3);
        var ipe200 = m.RolledI("IPE200", 0.1, 0.2);
        m.Joint(P(0, 0, 0), 0, false, heb, ipe300, ipe200);
        m.Joint(P(10, 0, 0), 90, false, heb, ipe300, ipe200);
        m.Joint(P(20, 5, 0), 200, false, heb, ipe300, ipe200);
        m.Joint(P(30, 0, 0), 30, true, heb, ipe300, ipe200);
        m.Joint(P(40, 0, 0), 0, false, heb, ipe300, ipe300);
        // Added directly, so it has no members and a null node; the reason expected is the node,
        // not the missing members.
        m.Model.ConnectionPoint.Add(new ConnectionPoint { Id = 105, Name = "loose", Node = null });

        var result = SimilarConnections.Group(m.Model);

        Assert.Equal(new[] { new[] { 100, 101, 102 }, new[] { 103 }, new[] { 104 } }, Ids(result));
        Assert.Equal(new[] { 100, 103, 104 }, result.Groups.Select(g => g.ReferenceId));
        var loose = Assert.Single(result.NotGrouped);
        Assert.Equal((105, NotGroupedReason.ConnectionNode), (loose.ConnectionPointId, loose.Reason));
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void Mirrored_joint_joins_the_group_only_when_mirroring_is_on(bool mirror)
    {
        var m = new Joints();
        var heb = m.RolledI("HEB200", 0.2, 0.2);
        var ipe = m.RolledI("IPE300", 0.15, 0.3);
        m.Joint(P(0, 0, 0), 0, false, heb, ipe, ipe);
        // Turned by 120° and mirrored, and here the beam and brace share one section, so mirroring
        // is the only difference from joint 100.
        m.Joint(P(10, 0, 0), 120, true, heb, ipe, ipe);

        // The first argument of `Config.Strict` switches mirror matching on or off for this case.
        var result = SimilarConnections.Group(m.Model, Config.Strict(mirror, true), CancellationToken.None);

        Assert.Equal(mirror ? new[] { new[] { 100, 101 } } : new[] { new[] { 100 }, new[] { 101 } }, Ids(result));
    }

    [Theory]
    [InlineData("no members", NotGroupedReason.NoMembers)]
    [InlineData("missing member", NotGroupedReason.MemberMissing)]
    [InlineData("library section", NotGroupedReason.SectionByName)]
    [InlineData("unequal walls", NotGroupedReason.SectionUnequalWalls)]
    [InlineData("unsupported type", NotGroupedReason.SectionType)]
    [InlineData("tapered", NotGroupedReason.TaperedElement)]
    [InlineData("insertion point", NotGroupedReason.InsertionPoint)]
    public void A_joint_that_cannot_be_read_is_not_grouped_with_its_reason(string fault, NotGroupedReason reason)
    {
        // Starts from one readable joint and breaks exactly one thing, so the single `NotGrouped`
        // entry must name that fault rather than a group of one.
        var m = new Joints();
        var heb = m.RolledI("HEB200", 0.2, 0.2);
        var ipe = m.RolledI("IPE300", 0.15, 0.3);
        var joint = m.Joint(P(0, 0, 0), 0, false, heb, ipe, ipe);
        var beam = Joints.Beam(joint);
        var element = (Element1D)beam.Elements1D[0].Element;
        // A spare section sharing the column's material; only the three section faults fill it and
        // hang it on the beam.
        var other = new CrossSectionParameter { Id = 900, Name = "X", Material = new ReferenceElement(heb.Material.Element) };
        m.Model.CrossSection.Add(other);
        switch (fault)
        {
            case "no members": joint.ConnectedMembers.Clear(); break;
            // A reference to an id that no member in the model has.
            case "missing member": joint.ConnectedMembers[1].MemberId = new ReferenceElement { Id = 999, TypeName = "Member1D" }; break;
            case "library section": CrossSectionFactory.FillLibraryShape(other, "IPE300"); break;
            case "unequal walls": CrossSectionFactory.FillCssRectangleHollow(other, 0.2, 0.3, 0.01, 0.01, 0.02, 0.01); break;
            case "unsupported type": CrossSectionFactory.FillColdFormedZ(other, 0.1, 0.2, 0.002, 0.003, false); break;
            case "tapered": element.CrossSectionEnd = new ReferenceElement(heb); break;
            // The member's insertion point is changed while its element keeps its own section and
            // axes.
            case "insertion point": beam.InsertionPoint = InsertionPoints.Top21; break;
        }
        // Only these three faults need the beam to point at the altered section; the other faults
        // change the joint, element or member in place.
        if (fault is "library section" or "unequal walls" or "unsupported type")
            beam.CrossSection = new ReferenceElement(other);

        var result = SimilarConnections.Group(m.Model);

        Assert.Empty(result.Groups);
        var notGrouped = Assert.Single(result.NotGrouped);
        Assert.Equal((100, reason), (notGrouped.ConnectionPointId, notGrouped.Reason));
    }

    /// <summary>
    /// Row one places a centroid beam against a top-placed one, so they stay apart. Row two places
    /// both at the top, so they group. In row three, an eccentricity of 0.15 m, half the 0.3 m
    /// IPE300 height, turns the centroid placement into the top one, and they group.
    /// </summary>
    [Theory]
    [InlineData(InsertionPoints.CenterMiddle, 0.0, InsertionPoints.MiddleTop, false)]
    [InlineData(InsertionPoints.MiddleTop, 0.0, InsertionPoints.MiddleTop, true)]
    [InlineData(InsertionPoints.CenterMiddle, -0.15, InsertionPoints.MiddleTop, true)]
    public void Beams_placed_off_their_centroid_group_only_with_beams_placed_alike(
        InsertionPoints first, double firstEccentricityZ, InsertionPoints second, bool together)
    {
        var m = new Joints();
        var heb = m.RolledI("HEB200", 0.2, 0.2);
        var ipe = m.RolledI("IPE300", 0.15, 0.3);
        var a = Joints.Beam(m.Joint(P(0, 0, 0), 0, false, heb, ipe, ipe));
        // Turned by 45° so grouping must see past the turn and compare only the placement.
        var b = Joints.Beam(m.Joint(P(10, 0, 0), 45, false, heb, ipe, ipe));
        a.InsertionPoint = first;
        a.EccentricityBegin = a.EccentricityEnd = new Vector3D(0, 0, firstEccentricityZ);
        b.InsertionPoint = second;

        var result = SimilarConnections.Group(m.Model);

        Assert.Equal(together ? 1 : 2, result.Groups.Count);
    }

    [Theory]
    [InlineData(30.0, 30.0, true)]
    [InlineData(0.0, 0.003, true)]
    [InlineData(0.0, 0.02, false)]
    public void Beam_turned_by_its_element_rotation_groups_with_one_whose_axes_are_turned_alike_within_the_roll_tolerance(
        double rotationRxDegrees, double axesTurnDegrees, bool together)
    {
        var m = new Joints();
        var heb = m.RolledI("HEB200", 0.2, 0.2);
        var ipe = m.RolledI("IPE300", 0.15, 0.3);
        var a = (Element1D)Joints.Beam(m.Joint(P(0, 0, 0), 0, false, heb, ipe, ipe)).Elements1D[0].Element;
        var b = (Element1D)Joints.Beam(m.Joint(P(10, 0, 0), 33, false, heb, ipe, ipe)).Elements1D[0].Element;
        a.RotationRx = rotationRxDegrees * Math.PI / 180;
        // The cast holds because `Member` always builds a `CoordSystemByVector`.
        var axes = (CoordSystemByVector)((LineSegment3D)b.Segment.Element).LocalCoordinateSystem;
        double t = axesTurnDegrees * Math.PI / 180, c = Math.Cos(t), s = Math.Sin(t);
        var (y, z) = (axes.VecY, axes.VecZ);
        // Turns y and z about local x by t: y' = c·y + s·z and z' = c·z − s·y, which keeps them
        // unit length and square to x.
        axes.VecY = new Vector3D(c * y.X + s * z.X, c * y.Y + s * z.Y, c * y.Z + s * z.Z);
        axes.VecZ = new Vector3D(c * z.X - s * y.X, c * z.Y - s * y.Y, c * z.Z - s * y.Z);

        var result = SimilarConnections.Group(m.Model);

        Assert.Equal(together ? 1 : 2, result.Groups.Count);
    }
}
