/*
 * Turns an open structural model into one joint reading per connection point, listing each
 * attached member as seen from the joint node and collecting a Problem for anything that cannot be
 * read. The constructor indexes points, segments, elements, members and sections by id, and
 * materials by list name and id; Read builds one reader and maps every connection through
 * ReadJoint. For each connected member, ElementAtJoint picks the one or two elements of the
 * member's chain nearest the node. ReadElement resolves section, shape, material, local frame and
 * offset end points, and ReadMember turns the result into direction and roll axes pointing away
 * from the joint. Failures come back as Problem values rather than exceptions, so methods
 * returning object hand back either a reading or a Problem. Section data is cached per id for the
 * reader's lifetime.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Model;

namespace PrideZa.ModelCoordinator.ConnectionSimilarity.Reading;

/// <summary>
/// The open model in <see cref="MemberReading"/>, one connection point each.
/// </summary>
internal sealed partial class IomReader
{
    /// <summary>
    /// An element whose offset end points are this close or closer counts as zero length.
    /// </summary>
    private const double ZeroLengthTol = 1e-6;
    /// <summary>
    /// Every element within this distance of the nearest element's distance to the node counts as
    /// touching the joint.
    /// </summary>
    private const double AtJointTol = 1e-3;
    /// <summary>
    /// Tolerance for judging two touching elements identical: axis differences and end-point
    /// distances from the other element's line.
    /// </summary>
    private const double SameTol = 1e-6;

    private readonly Dictionary<int, Point3D> _points;
    private readonly Dictionary<int, LineSegment3D> _segments;
    private readonly Dictionary<int, Element1D> _elements;
    private readonly Dictionary<int, Member1D> _members;
    private readonly Dictionary<int, CrossSection> _sections;
    /// <summary>
    /// Keyed by list name and id because ids may repeat across the steel, concrete and other lists;
    /// ResolveMaterial looks up the list name in a reference's TypeName.
    /// </summary>
    private readonly Dictionary<(string, int), Material> _materials = [];
    /// <summary>
    /// Filled lazily by Section, so each cross-section is parsed at most once per reader.
    /// </summary>
    private readonly Dictionary<int, SectionData> _sectionData = [];

    private IomReader(OpenModel model)
    {
        _points = ById(model.Point3D);
        _segments = ById(model.LineSegment3D);
        _elements = ById(model.Element1D);
        _members = ById(model.Member1D);
        _sections = ById(model.CrossSection);
        AddMaterials("MatSteel", model.MatSteel);
        AddMaterials("MatConcrete", model.MatConcrete);
        AddMaterials("MatReinforcement", model.MatReinforcement);
        AddMaterials("MatPrestressSteel", model.MatPrestressSteel);
        AddMaterials("MatWelding", model.MatWelding);
    }

    /// <summary>
    /// Every connection in the model, in the model's order.
    /// </summary>
    public static List<JointReading> Read(OpenModel model)
    {
        var reader = new IomReader(model);
        // A null connection list gives an empty result; otherwise results keep the model's order.
        return (model.ConnectionPoint ?? []).Select(reader.ReadJoint).ToList();
    }

    private static Dictionary<int, T> ById<T>(List<T>? items)
        where T : OpenElementId
    {
        var byId = new Dictionary<int, T>();
        foreach (var item in items ?? [])
            byId.TryAdd(item.Id, item);
        return byId;
    }

    private void AddMaterials<T>(string list, List<T>? items)
        where T : Material
    {
        foreach (var item in items ?? [])
            _materials.TryAdd((list, item.Id), item);
    }

    private static double[] Xyz(Point3D p) => Geometry.Vec.Of(p.X, p.Y, p.Z);

    /// <summary>
    /// A missing vector reads as zero, so an absent eccentricity means no offset.
    /// </summary>
    private static double[] Xyz(Vector3D? v) => v is null
        ? Geometry.Vec.Of(0, 0, 0)
        : Geometry.Vec.Of(v.X, v.Y, v.Z);

    // ---------- Joint ----------

    /// <summary>
    /// One connection point.
    /// </summary>
    private JointReading ReadJoint(ConnectionPoint conn)
    {
        var members = new List<MemberReading>();
        var problems = new List<Problem>();
        var node = Resolve(conn.Node, _points);
        // Without a node nothing can be measured, so the joint comes back with no members and this
        // single problem.
        if (node is null)
        {
            problems.Add(new Problem(NotGroupedReason.ConnectionNode,
                "Connection " + conn.Name + " has no node."));
            return new JointReading
            {
                Id = conn.Id, Name = conn.Name, Members = members, Problems = problems,
            };
        }

        foreach (var cm in conn.ConnectedMembers ?? [])
        {
            // Each member is read against the node's coordinates; a failing member adds a problem
            // but does not stop the others.
            var reading = ReadMember(cm, Xyz(node));
            if (reading is Problem problem)
                problems.Add(problem);
            else
                members.Add((MemberReading)reading);
        }

        return new JointReading
        {
            Id = conn.Id,
            Name = conn.Name,
            Members = members,
            Problems = problems,
        };
    }

    // ---------- Member ----------

    /// <summary>
    /// One connected member at its joint: its local axis away from the joint, its cross-section
    /// in that member's own frame, and what to offset it by to sit where our builder puts it.
    /// </summary>
    private object ReadMember(ConnectedMember cm, double[] node)
    {
        // Falls back to 0 when there is no member reference; the value is used for messages and as
        // the reading's id.
        var mid = cm.MemberId?.Id ?? 0;
        var member = Resolve(cm.MemberId, _members);
        if (member is null)
            return new Problem(NotGroupedReason.MemberMissing,
                "Connected member " + mid + " is not in the model.", mid);

        var label = string.IsNullOrEmpty(member.Name) ? "#" + mid : member.Name;
        var atJoint = ElementAtJoint(member, label, mid, node, cm.IsContinuous);
        if (atJoint is Problem problem)
            return problem;
        var el = (ElementReading)atJoint;

        // Close end first; on a tie the element's begin point.
        var closeEnd = Geometry.Vec.Norm(Geometry.Vec.Sub(el.A, node))
                       <= Geometry.Vec.Norm(Geometry.Vec.Sub(el.B, node));
        var (from, of) = closeEnd ? (el.A, el.B) : (el.B, el.A);
        // Points from the close end to the far end, away from the joint; ReadElement has already
        // rejected ends closer than ZeroLengthTol, so there is a direction to normalise.
        var direction = Geometry.Vec.Unit(Geometry.Vec.Sub(of, from))!;

        // A member mirror flag that differs from the section's flips the matching axis.
        var rollY = el.Y;
        var rollZ = el.Z;
        // Example: member MirrorY true and section flag MirrorY false flips Y; both true or both
        // false leaves it.
        if (member.MirrorY != Flag(el.Flags, "MirrorY"))
            rollY = Geometry.Vec.Neg(rollY);
        if (member.MirrorZ != Flag(el.Flags, "MirrorZ"))
            rollZ = Geometry.Vec.Neg(rollZ);

        // An element running towards the joint is read reversed; its Z turns with it.
        var lcsReversed = false;
        // A negative dot product means the element's own X points towards the joint; negating Z as
        // well as X leaves Y and the frame's handedness unchanged.
        if (Geometry.Vec.Dot(direction, el.X) < 0)
        {
            rollZ = Geometry.Vec.Neg(rollZ);
            lcsReversed = true;
        }

        // Removes the part of the reference offset along the direction, leaving the perpendicular
        // offset of the member's line from the node; e.g. from (0, 0.1, 0.5) with direction (0, 0,
        // 1) gives point (0, 0.1, 0).
        var reference = Geometry.Vec.Sub(from, node);
        var point = Geometry.Vec.Sub(reference,
            Geometry.Vec.Scale(direction, Geometry.Vec.Dot(reference, direction)));

        return new MemberReading
        {
            Id = mid,
            Direction = direction,
            RollY = rollY,
            RollZ = rollZ,
            Shape = el.Shape,
            Section = el.Section,
            Material = el.Material,
            Continuous = cm.IsContinuous,
            Point = point,
            RefPoint = Geometry.Vec.Sub(from, node),
            LcsReversed = lcsReversed,
        };
    }

    /// <summary>
    /// A flag that is absent reads as false.
    /// </summary>
    private static bool Flag(Dictionary<string, bool> flags, string name) =>
        flags.TryGetValue(name, out var value) && value;

    // ---------- Element at the joint ----------

    private sealed record Element(Element1D Source, double[] A, double[] B, double S0, double S1);

    /// <summary>
    /// Chains the member's elements with cumulative lengths: elements of length 2 and 3 get S0/S1
    /// of 0/2 and 2/5. One unresolvable element, segment or point, or no elements at all, gives
    /// null.
    /// </summary>
    private List<Element>? MemberElements(Member1D member)
    {
        var list = new List<Element>();
        var offset = 0.0;
        foreach (var reference in member.Elements1D ?? [])
        {
            var el = Resolve(reference, _elements);
            var seg = el is null ? null : Resolve(el.Segment, _segments);
            var first = seg is null ? null : Resolve(seg.StartPoint, _points);
            var last = seg is null ? null : Resolve(seg.EndPoint, _points);
            if (el is null || first is null || last is null)
                return null;
            var a = Xyz(first);
            var b = Xyz(last);
            var length = Geometry.Vec.Norm(Geometry.Vec.Sub(b, a));
            list.Add(new Element(el, a, b, offset, offset + length));
            offset += length;
        }

        return list.Count == 0 ? null : list;
    }

    private object ElementAtJoint(Member1D member, string label, int mid, double[] node,
        bool continuous)
    {
        var chain = MemberElements(member);
        if (chain is null)
            return new Problem(NotGroupedReason.MemberGeometry,
                "Member " + label + " has no resolvable element.", mid);

        // The chain's full length, used to interpolate eccentricity along the member.
        var total = chain[^1].S1;
        var dist = chain.Select(e => DistanceToSegment(node, e.A, e.B)).ToArray();
        var nearest = dist.Min();
        // Example: distances [0.5, 0, 0.0004] with nearest 0 give touching indices 1 and 2.
        var touching = Enumerable.Range(0, dist.Length)
            .Where(i => dist[i] <= nearest + AtJointTol)
            .ToList();
        // Two touching elements are only accepted when they are neighbours in the chain, i.e. the
        // joint sits at their shared point.
        if (touching.Count > 2 || (touching.Count == 2 && touching[1] - touching[0] != 1))
            return new Problem(NotGroupedReason.ElementAmbiguous,
                "Member " + label + ": more than one of its elements lies at the joint.", mid);
        // Two neighbouring elements at the joint mean the member runs through it, which only a
        // continuous member may do.
        if (touching.Count == 2 && !continuous)
            return new Problem(NotGroupedReason.EndedMemberPassesThrough,
                "Member " + label + " is marked ended at the joint but runs through it.", mid);

        var readings = new List<ElementReading>();
        foreach (var i in touching)
        {
            var reading = ReadElement(member, label, mid, chain[i], total);
            if (reading is Problem problem)
                return problem;
            readings.Add((ElementReading)reading);
        }

        // When two elements touch they must read the same, and then the first stands for both.
        if (readings.Count == 2 && !SameReading(readings[0], readings[1]))
            return new Problem(NotGroupedReason.ElementsDifferAtJoint,
                "Member " + label + " changes section or orientation at the joint.", mid);
        return readings[0];
    }

    // ---------- Element ----------

    private object ReadElement(Member1D member, string label, int mid, Element element, double total)
    {
        var sectionId = ElementSection(member, element.Source, out var tapered);
        if (tapered)
            return new Problem(NotGroupedReason.TaperedElement,
                "Member " + label + " is tapered at the joint.", mid);

        // An unknown section id gives null here and is reported as a missing section.
        var section = sectionId is null ? null : Section(sectionId.Value);
        if (section is null)
            return new Problem(NotGroupedReason.SectionMissing,
                "Member " + label + " has no cross-section.", mid);

        var sectionName = section.Name.Trim();
        if (sectionName.Length == 0)
            return new Problem(NotGroupedReason.SectionName,
                "Member " + label + ": its cross-section has no name.", mid);

        // Section only returns non-null when _sections holds the id, so this lookup finds it.
        var cs = _sections[sectionId!.Value];
        if (cs.CrossSectionRotation != 0)
            return new Problem(NotGroupedReason.SectionRotation,
                "Section " + sectionName + " is rotated (CrossSectionRotation = "
                + cs.CrossSectionRotation.ToString("G") + ").", mid);
        if (cs.IsInPrincipal)
            return new Problem(NotGroupedReason.SectionPrincipalAxes,
                "Section " + sectionName + " is given in its principal axes.", mid);

        // Returns either an UnsupportedSection, whose reason and message are passed on, or a
        // SectionShape.
        var shape = SectionShapes.Read(section.Type, section.Params, sectionName);
        if (shape is UnsupportedSection unsupported)
            return new Problem(unsupported.Reason, unsupported.Message, mid);
        var sectionShape = (SectionShape)shape;

        // A section without a resolved material yields an empty name and is rejected here.
        var materialName = (section.Material?.Name ?? "").Trim();
        if (materialName.Length == 0)
            return new Problem(NotGroupedReason.MaterialMissing,
                "Section " + sectionName + " has no material.", mid);

        var frame = SegmentFrame(element.Source);
        if (frame is null)
            return new Problem(NotGroupedReason.NoLocalCoordinateSystem,
                "Member " + label + " has no local coordinate system.", mid);
        var (x, y, z) = frame.Value;

        // Gives the y and z distances from the member's reference line to the centroid from the
        // insertion point and both sets of mirror flags; null means the insertion point name is
        // not recognised.
        var offsets = SectionShapes.ReferenceLineToCentroid(sectionShape, member.InsertionPoint.ToString(),
            Flag(section.Flags, "MirrorY"), Flag(section.Flags, "MirrorZ"),
            member.MirrorY, member.MirrorZ);
        if (offsets is null)
            return new Problem(NotGroupedReason.InsertionPoint,
                "Member " + label + ": unknown InsertionPoint " + member.InsertionPoint + ".", mid);

        // Expresses that centroid offset in global axes through the element's local y and z.
        var centroid = Geometry.Vec.Add(Geometry.Vec.Scale(y, offsets.Value.Item1),
            Geometry.Vec.Scale(z, offsets.Value.Item2));

        // Each end is the segment point plus the eccentricity interpolated at that end's length
        // along the member plus the centroid offset.
        var a = Geometry.Vec.Add(Geometry.Vec.Add(element.A, Offset(member, x, y, z, element.S0, total)), centroid);
        var b = Geometry.Vec.Add(Geometry.Vec.Add(element.B, Offset(member, x, y, z, element.S1, total)), centroid);
        if (Geometry.Vec.Norm(Geometry.Vec.Sub(b, a)) <= ZeroLengthTol)
            return new Problem(NotGroupedReason.ZeroLength,
                "Member " + label + " has zero length at the joint.", mid);

        return new ElementReading(sectionId.Value, sectionName, sectionShape, materialName,
            x, y, z, section.Flags, a, b);
    }

    private sealed record ElementReading(int SectionId, string Section, SectionShape Shape, string Material,
        double[] X, double[] Y, double[] Z, Dictionary<string, bool> Flags, double[] A, double[] B);

    /// <summary>
    /// A section on the member overrides the element's. Different begin and end sections mark the
    /// element tapered; otherwise whichever one is set is used, begin first, and null if neither
    /// is.
    /// </summary>
    private static int? ElementSection(Member1D member, Element1D el, out bool tapered)
    {
        tapered = false;
        if (member.CrossSection is not null)
            return member.CrossSection.Id;
        var begin = el.CrossSectionBegin?.Id;
        var end = el.CrossSectionEnd?.Id;
        if (begin is not null && end is not null)
        {
            if (begin != end)
            {
                tapered = true;
                return null;
            }
        }

        return begin ?? end;
    }

    // ---------- Section ----------

    private sealed record SectionData(string Name, string Type, Dictionary<string, double> Params,
        Dictionary<string, bool> Flags, Material? Material);

    /// <summary>
    /// Only a parametric cross-section yields a type, parameters and material; any other kind gets
    /// an empty type and no material, which ReadElement then reports as a missing material.
    /// </summary>
    private SectionData? Section(int id)
    {
        if (_sectionData.TryGetValue(id, out var cached))
            return cached;
        if (!_sections.TryGetValue(id, out var cs))
            return null;

        var parameters = new Dictionary<string, double>();
        var flags = new Dictionary<string, bool>();
        var type = "";
        Material? material = null;
        if (cs is CrossSectionParameter p)
        {
            type = p.CrossSectionType.ToString();
            foreach (var par in p.Parameters ?? [])
                AddParameter(par, parameters, flags);
            material = ResolveMaterial(p.Material);
        }

        var data = new SectionData(cs.Name ?? "", type, parameters, flags, material);
        _sectionData[id] = data;
        return data;
    }

    /// <summary>
    /// Blank names are skipped and a repeated name overwrites the earlier value. Strings are tried
    /// as bool first, then as an invariant-culture number, else ignored: "true" becomes a flag,
    /// while "1" and "0.25" become parameters.
    /// </summary>
    private static void AddParameter(Parameter par, Dictionary<string, double> parameters,
        Dictionary<string, bool> flags)
    {
        var name = par.Name?.Trim() ?? "";
        if (name.Length == 0)
            return;
        switch (par)
        {
            case ParameterDouble d:
                parameters[name] = d.Value;
                break;
            case ParameterInt i:
                parameters[name] = i.Value;
                break;
            case ParameterBool b:
                flags[name] = b.Value;
                break;
            case ParameterString s:
                if (bool.TryParse(s.Value?.Trim(), out var flag))
                    flags[name] = flag;
                else if (double.TryParse(s.Value?.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
                    parameters[name] = number;
                break;
        }
    }

    /// <summary>
    /// An embedded material wins; otherwise TypeName must match one of the list names used in the
    /// constructor, such as "MatSteel".
    /// </summary>
    private Material? ResolveMaterial(ReferenceElement? reference)
    {
        if (reference is null)
            return null;
        if (reference.Element is Material typed)
            return typed;
        if (reference.TypeName is not null
            && _materials.TryGetValue((reference.TypeName, reference.Id), out var material))
            return material;
        return null;
    }

    // ---------- Element frame ----------

    private (double[] X, double[] Y, double[] Z)? SegmentFrame(Element1D el)
    {
        // CoordSystemByVector only; a three-point or plane frame is not admissible.
        var segment = Resolve(el.Segment, _segments);
        // Only a by-vector system with all three vectors present is accepted; anything else gives
        // no frame.
        if (segment?.LocalCoordinateSystem is not CoordSystemByVector cs
            || cs.VecX is null || cs.VecY is null || cs.VecZ is null)
            return null;
        var x = Geometry.Vec.Unit(Xyz(cs.VecX));
        var y = Geometry.Vec.Unit(Xyz(cs.VecY));
        var z = Geometry.Vec.Unit(Xyz(cs.VecZ));
        // Null when any of the three vectors cannot be normalised.
        if (x is null || y is null || z is null)
            return null;

        // RotationRx turns the element about its own X.
        var frame = Geometry.Vec.RotationAbout(x,
            Geometry.Py.Radians(Geometry.Py.Degrees(el.RotationRx)));
        // X is left as it is, while Y and Z are turned about it by RotationRx.
        return (x, Geometry.Vec.Mul(frame, y), Geometry.Vec.Mul(frame, z));
    }

    // ---------- Member geometry ----------

    /// <summary>
    /// The member's eccentricity at length <paramref name="s"/> along it, in global axes.
    /// </summary>
    private static double[] Offset(Member1D member, double[] x, double[] y, double[] z, double s, double total)
    {
        var eb = Xyz(member.EccentricityBegin);
        var ee = Xyz(member.EccentricityEnd);
        // Fraction along the member, 0 when the total length is zero. Example: eb (0, 0, 0), ee
        // (0, 0.2, 0), s 2 and total 5 give t 0.4 and offset (0, 0.08, 0).
        var t = total > 0 ? s / total : 0;
        var vector = Geometry.Vec.Add(eb, Geometry.Vec.Scale(Geometry.Vec.Sub(ee, eb), t));
        if (member.EccentricityReference == EccentricityReference.GlobalCoordinateSystem)
            return vector;
        // For any other reference the three components are taken along the element's local x, y
        // and z.
        return Geometry.Vec.Add(
            Geometry.Vec.Add(Geometry.Vec.Scale(x, vector[0]), Geometry.Vec.Scale(y, vector[1])),
            Geometry.Vec.Scale(z, vector[2]));
    }

    /// <summary>
    /// Distance from <paramref name="p"/> to the segment <paramref name="a"/>–<paramref name="b"/>.
    /// </summary>
    private static double DistanceToSegment(double[] p, double[] a, double[] b)
    {
        var ab = Geometry.Vec.Sub(b, a);
        var length = Geometry.Vec.Dot(ab, ab);
        // Clamps the projection parameter to [0, 1] so the nearest point stays on the segment; a
        // zero-length segment measures to its start point.
        var s = length == 0 ? 0 : Math.Min(Math.Max(Geometry.Vec.Dot(Geometry.Vec.Sub(p, a), ab) / length, 0), 1);
        return Geometry.Vec.Norm(Geometry.Vec.Sub(p, Geometry.Vec.Add(a, Geometry.Vec.Scale(ab, s))));
    }

    /// <summary>
    /// Distance from <paramref name="p"/> to the line through <paramref name="a"/>–<paramref name="b"/>.
    /// </summary>
    private static double DistanceToLine(double[] p, double[] a, double[] b)
    {
        // Callers pass reading end points, which ReadElement keeps more than ZeroLengthTol apart,
        // so the axis can be normalised.
        var axis = Geometry.Vec.Unit(Geometry.Vec.Sub(b, a))!;
        var ap = Geometry.Vec.Sub(p, a);
        return Geometry.Vec.Norm(Geometry.Vec.Sub(ap, Geometry.Vec.Scale(axis, Geometry.Vec.Dot(ap, axis))));
    }

    /// <summary>
    /// Requires the same section id, matching axes, and both of b's ends on a's line; the two
    /// elements must be collinear but may span different lengths.
    /// </summary>
    private static bool SameReading(ElementReading a, ElementReading b) =>
        a.SectionId == b.SectionId
        && Geometry.Vec.Norm(Geometry.Vec.Sub(a.X, b.X)) <= SameTol
        && Geometry.Vec.Norm(Geometry.Vec.Sub(a.Y, b.Y)) <= SameTol
        && Geometry.Vec.Norm(Geometry.Vec.Sub(a.Z, b.Z)) <= SameTol
        && DistanceToLine(b.A, a.A, a.B) <= SameTol
        && DistanceToLine(b.B, a.A, a.B) <= SameTol;
}
