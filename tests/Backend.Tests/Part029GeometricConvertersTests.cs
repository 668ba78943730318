/*
 * Tests the conversion of a physical source model into a geometric model. It covers joint
 * detection on normalized member ends, the full conversion and the re-conversion of one detected
 * joint, default naming of operations, the report of welds left out, and the mapping of source
 * materials, sections and bolts onto a library. A private builder assembles a small
 * column-and-beam frame with its end-plate components, and each test feeds that frame or a
 * hand-built model through the converters and asserts on their output. Small private records and
 * dictionaries implement the library, name table and custom-conversion interfaces the validator
 * reads.
 */
using CI;
using IdeaCheckbotProjectConverter.Diagnostics;
using PrideZa.DataModel;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Enums;
using PrideZa.DataModel.Common.Geometry2D;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Converters.Geometric;
using PrideZa.DataModel.Converters.Geometric.ConnectionDetection;
using PrideZa.DataModel.Converters.Geometric.CustomConversion;
using PrideZa.DataModel.Converters.Geometric.EndNormalization;
using PrideZa.DataModel.Converters.Geometric.NameUpdater;
using PrideZa.DataModel.Converters.Geometric.SourceModelConversionValidation;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.CrossSections.Shapes.SteelRolled;
using PrideZa.DataModel.Source.CrossSections;
using PrideZa.DataModel.Source.CrossSections.Shapes;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.BoltGrade;
using PrideZa.DataModel.Source.Materials.Steel;
using PrideZa.DataModel.Source.Materials.Welding;
using PrideZa.DataModel.Source.Physical;
using PrideZa.DataModel.Source.Physical.Entities;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;
using SyneLin.MprlManager;
using SyneLin.MprlModel;
using SyneLin.MprlModel.CrossSections;
using SyneLin.MprlModel.Fasteners;
using SyneLin.MprlModel.Material;
using SyneLin.MprlService.ConversionTable;
using Xunit;
using GeometricModel = PrideZa.DataModel.Geometric.GeometricModel;

namespace Backend.Tests;

public class Part029GeometricConvertersTests
{
    /// <summary>
    /// A column C1 with one beam (B1) or two beams (B1, B2) framing into it at 3 m, each modelled to
    /// the column face and held by an end plate welded to the beam and bolted to the column.
    /// </summary>
    private static SourceModelPhysical Frame(int beams, ShapeBase beamShape = null, params Entity[] extra)
    {
        // The returned model reads its steel, welding and bolt-grade collections from these
        // dictionaries, so each material used below is added here under its own key.
        var materials = new PhysicalMaterialDictionaries();
        var steel = new MaterialSteelEN { Name = "S355", E = 210e9, Fy = 355e6, Fu = 490e6 };
        var grade = new MaterialBoltGradeEN { Name = "8.8", Fyb = 640e6, Fub = 800e6 };
        var filler = new MaterialWeldingEN { Name = "E42", Fu = 420e6 };
        materials.Add(1, steel);
        materials.Add(2, grade);
        materials.Add(3, filler);
        // The column section is 0.3 m wide, so its face lies 0.15 m from the column axis; every
        // beam start, plate, weld and bolt below is placed at x = ±0.15 for that reason.
        var heb = new SingleMaterialCrossSection { Name = "HEB300", Material = steel, Shape = new SteelRolledI { Width = 0.3, Height = 0.3, FlangeThickness = 0.019, WebThickness = 0.011 } };
        // A caller can swap the beam shape, for example for a shape given only by a library name,
        // while the section keeps the name IPE300 and the steel material.
        var ipe = new SingleMaterialCrossSection { Name = "IPE300", Material = steel, Shape = beamShape ?? new SteelRolledI { Width = 0.15, Height = 0.3, FlangeThickness = 0.0107, WebThickness = 0.0071 } };
        var bolt = new BoltAssembly { Name = "M20", Diameter = 0.02, Borehole = 0.022, HeadDiameter = 0.03, HeadHeight = 0.013, GrossArea = 3.14e-4, TensileStressArea = 2.45e-4, NutThickness = 0.016, BoltGrade = grade };

        // The column runs vertically along Z from the origin to 4 m and takes source id 1; beams
        // take ids 2 and up, so member keys never clash.
        var members = new Dictionary<int, Member> { [1] = Bar(1, "C1", heb, P(0, 0, 0), P(0, 0, 4)) };
        // Extra entities go in first and end up among the manufacturing components next to each
        // joint's plate, weld and bolt grid.
        var components = new List<Entity>(extra);
        for (int b = 1; b <= beams; b++)
        {
            // The first beam runs towards +X and the second towards −X, so two beams meet the
            // column on opposite faces at the same height.
            double side = b == 1 ? 1 : -1;
            // For b = 1 the beam runs from (0.15, 0, 3) to (4, 0, 3): it starts on the column
            // face, not on the column axis at x = 0, and that 0.15 m gap is what end normalization
            // later closes.
            var beam = Bar(b + 1, "B" + b, ipe, P(0.15 * side, 0, 3), P(4 * side, 0, 3));
            members[b + 1] = beam;
            // The plate's local x is global Y and local y is global Z, so its local z, the cross
            // product, is +X and the 0.2 by 0.4 rectangle lies in the column face plane; source
            // ids 10b, 10b+1 and 10b+2 give the joints 10–12 and 20–22.
            var plate = new Plate
            {
                SourceId = 10 * b, Name = "P" + b, Thickness = 0.02, Material = steel,
                LCS = Lcs(P(0.15 * side, 0, 3), new Vector3D(0, 1, 0), new Vector3D(0, 0, 1)),
                Geometry = Rectangle(0.2, 0.4),
            };
            components.Add(plate);
            // The weld runs 0.14 m across Y at z = 3.15, 0.15 m above the beam axis, and joins the
            // plate to the beam; its one weld line repeats its start and end.
            components.Add(new Weld
            {
                SourceId = 10 * b + 1, Name = "W" + b, Thickness = 0.006, Material = filler,
                Start = P(0.15 * side, -0.07, 3.15), End = P(0.15 * side, 0.07, 3.15),
                Lines = [new WeldLine { Start = P(0.15 * side, -0.07, 3.15), End = P(0.15 * side, 0.07, 3.15) }],
                ConnectedParts = EntityList.Create<Entity>(plate, beam),
            });
            // Four bolts on a 0.1 by 0.2 m grid around the beam axis (y ±0.05, z 2.9 and 3.1) tie
            // the plate to the column, so each plate is reached from the beam through the weld and
            // from the column through the bolts.
            components.Add(new BoltGrid
            {
                SourceId = 10 * b + 2, Name = "G" + b, LCS = plate.LCS, Length = 0.04, BoltAssembly = bolt,
                Positions = [P(0.15 * side, -0.05, 2.9), P(0.15 * side, 0.05, 2.9), P(0.15 * side, -0.05, 3.1), P(0.15 * side, 0.05, 3.1)],
                ConnectedParts = EntityList.Create<Entity>(plate, members[1]),
            });
        }

        // Pins and connection points are empty, so the model gives no joint up front.
        return new SourceModelPhysical
        {
            SourceApp = "Test",
            Members = members.ToEntityDictionary(),
            ManufacturingComponents = components.ToDictionary(c => c.Id).ToEntityDictionary(),
            CrossSections = new Dictionary<int, CrossSection> { [1] = heb, [2] = ipe }.ToEntityDictionary(),
            SteelMaterials = materials.SteelMaterials,
            ConcreteMaterials = materials.ConcreteMaterials,
            ReinforcementMaterials = materials.ReinforcementMaterials,
            WeldingMaterials = materials.WeldingMaterials,
            BoltGrades = materials.BoltGrades,
            HeadedStudGrades = materials.HeadedStudGrades,
            BoltAssemblies = new Dictionary<int, BoltAssemblyBase> { [1] = bolt }.ToEntityDictionary(),
            Pins = EntityDictionary<int, PinBase>.Empty,
            ConnectionPoints = EntityDictionary<int, SourceConnectionPoint>.Empty,
        };
    }

    private static Point3D P(double x, double y, double z) => new(x, y, z);

    /// <summary>
    /// The z axis is the cross product of x and y; with perpendicular unit x and y the system is
    /// right-handed, e.g. x = (0,1,0) and y = (0,0,1) give z = (1,0,0).
    /// </summary>
    private static LocalCoordinateSystem Lcs(Point3D origin, Vector3D x, Vector3D y) => new()
    {
        Origin = origin, XAxis = x, YAxis = y, ZAxis = Geometry3DMath.Cross(x, y),
    };

    /// <summary>
    /// Builds a one-segment member with the same section at both ends, centred insertion and zero
    /// eccentricity, so its reference line is exactly the from–to line.
    /// </summary>
    private static Member Bar(int sourceId, string name, CrossSection css, Point3D from, Point3D to)
    {
        // Unit direction of the member: the difference vector divided by its length; from and to
        // must be distinct points.
        Vector3D along = Geometry3DMath.Scale(Geometry3DMath.Subtract(to, from), 1 / Geometry3DMath.Distance(from, to));
        // Both branches give global Y, which is perpendicular to the vertical column and to beams
        // along X, so every member of this frame gets an orthogonal local system.
        Vector3D y = Math.Abs(along.Z) > 0.9 ? new Vector3D(0, 1, 0) : new Vector3D(0, 1, 0);
        return new Member
        {
            SourceId = sourceId, Name = name, ConnectedMemberType = ConnectedElementRole.Standard,
            MemberSegments = EntityList.Create(new MemberSegment
            {
                StartCrossSection = css, EndCrossSection = css, Lcs = Lcs(from, along, y),
                Segment = new LineSegment3D { StartPoint = from, EndPoint = to },
                InsertionPoint = InsertionPoints.CenterMiddle,
                EccentricityBegin = new Vector3D(0, 0, 0), EccentricityEnd = new Vector3D(0, 0, 0),
            }),
        };
    }

    /// <summary>
    /// The outline is a closed rectangle centred on the local origin, walked counterclockwise from
    /// the lower-left corner; for 0.2 by 0.4 the corners are at (±0.1, ±0.2).
    /// </summary>
    private static Region2D Rectangle(double width, double height) => new()
    {
        Outline = new PolyLine2D
        {
            StartPoint = new Point2D(-width / 2, -height / 2),
            Segments =
            [
                new LineSegment2D { EndPoint = new Point2D(width / 2, -height / 2) },
                new LineSegment2D { EndPoint = new Point2D(width / 2, height / 2) },
                new LineSegment2D { EndPoint = new Point2D(-width / 2, height / 2) },
                new LineSegment2D { EndPoint = new Point2D(-width / 2, -height / 2) },
            ],
        },
    };

    /// <summary>
    /// Each case gives the algorithm, the number of beams and the expected number of connections:
    /// the attachment graph splits the two-beam joint into one piece per beam, while the cluster
    /// and bounding-box algorithms keep it whole.
    /// </summary>
    [Theory]
    [InlineData(ConnectionDetectionAlgorithm.AttachmentGraph, 1, 1)]
    [InlineData(ConnectionDetectionAlgorithm.AttachmentGraph, 2, 2)]
    [InlineData(ConnectionDetectionAlgorithm.AttachmentCluster, 2, 1)]
    [InlineData(ConnectionDetectionAlgorithm.BoundingBox, 2, 1)]
    public void Each_algorithm_detects_the_beam_to_column_joint_on_the_normalized_ends(ConnectionDetectionAlgorithm algorithm, int beams, int connections)
    {
        SourceModelPhysical model = Frame(beams);
        var logger = new ConverterLogger();
        // Ends are normalized first and their positions handed to the detector, so detection sees
        // the beams ending on the column axis rather than at its face.
        IReadOnlyDictionary<Guid, MemberEndNormalizer.NormalizedEnds> ends = MemberEndNormalizer.Normalize(model, logger: logger);

        // The factory picks the strategy from the enum value; the same numeric settings and logger
        // are used for every case.
        ConnectionMapping mapping = new ConnectionDetectionStrategyFactory(0.1, 0.4, 0.1, logger).Create(algorithm)
            .Detect(model, MemberEndPositions.From(ends));

        // The pieces of a split joint are named after it: "J3.1", "J3.2".
        Assert.Equal(connections, mapping.Connections.Count);
        // All pieces share one base name before the dot, so a split joint still counts as one
        // joint.
        Assert.Single(mapping.Connections.Select(c => c.Name.Split('.')[0]).Distinct());
        // Names carry a dot exactly when the joint was split, and a single connection has none.
        Assert.Equal(connections > 1, mapping.Connections.All(c => c.Name.Contains('.')));
        // The column bears every piece; each beam ends in exactly one; every component is placed.
        Assert.All(mapping.Connections, c => Assert.Equal("C1", Assert.Single(c.ConnectedMembers, m => m.IsBearing).Member.Name));
        Assert.Equal(Enumerable.Range(1, beams).Select(b => "B" + b),
            mapping.Connections.SelectMany(c => c.ConnectedMembers).Where(m => !m.IsBearing).Select(m => m.Member.Name).Order());
        // Each beam brings three components (plate, weld and bolt grid), so one beam gives 3 and
        // two give 6.
        Assert.Equal(3 * beams, mapping.Connections.Sum(c => c.ManufacturingComponents.Count));
        // No component is left outside a connection, in either the split or the whole case.
        Assert.Empty(mapping.UnassignedManufacturingComponents);
    }

    [Fact]
    public async Task Convert_builds_the_geometric_model_and_a_single_connection_converts_again()
    {
        // The conversion writes entities through this root's repository, so each call runs inside
        // a transaction of the root.
        var root = new DataModelRoot();
        IRepository repository = root.GetRepository();
        var exporter = new SourceModelPhysicalToGeometricModelExporter(new ConverterLogger(), new MprlManager());
        SourceModelPhysical model = Frame(1);

        GeometricModel geometric = null;
        // The lambda captures the converted model, since the awaited call itself returns only a
        // task.
        await root.ExecuteInTransactionAsync(() => geometric = exporter.Convert(model, repository));

        var connection = Assert.Single(geometric.Connections);
        Assert.Equal(new[] { "B1", "C1" }, geometric.Members.Select(m => m.Name).Order());
        Assert.Equal(2, connection.Members.Count);
        Assert.Equal("C1", Assert.Single(connection.Members, m => m.IsBearing).Member.Name);
        // The beam modelled to the column face is normalized onto the column axis.
        var beam = geometric.Members.Single(m => m.Name == "B1");
        Assert.True(beam.StartNormalization.Applied);
        // Worked numbers: the beam started at x = 0.15 on the face of C1; moved by 0.15 towards
        // C1, its reference line starts at x = 0 on the column axis.
        Assert.Equal(("C1", 0.15), (beam.StartNormalization.CounterpartName, Math.Round(beam.StartNormalization.Move, 6)));
        Assert.Equal(0, beam.Segments[0].ReferenceLine.StartPoint.X, 6);
        // The end plate, the bolt grid and the weld of the frame each become one operation in the
        // connection's design.
        var operations = connection.Design.Operations.Select(o => o.Operation).ToList();
        Assert.Single(operations.OfType<StiffeningPlateOperation>());
        Assert.Single(operations.OfType<BoltGridOperation>());
        Assert.Single(operations.OfType<WeldOperation>());
        // Bolt grade and filler are not steel materials, so S355 is the one steel material the
        // geometric model holds.
        Assert.Equal("S355", Assert.Single(geometric.SteelMaterials).Name);

        // One connection again, on the members the full conversion wrote.
        DetectedConnection detected = Assert.Single(exporter.GetConnectionMapping().Connections);
        PrideZa.DataModel.Geometric.Entities.Connection again = null;
        await root.ExecuteInTransactionAsync(() => again = exporter.ConvertSingleConnection(detected, repository));

        // Members are compared by id, sorted, so the single-connection conversion must reuse the
        // members the full conversion wrote instead of creating new ones.
        Assert.Equal(connection.Members.Select(m => m.Member.Id).Order(), again.Members.Select(m => m.Member.Id).Order());
        // The operations are compared by type name in sorted order, because the re-converted
        // operations are new objects.
        Assert.Equal(operations.Select(o => o.GetType().Name).Order(), again.Design.Operations.Select(o => o.Operation.GetType().Name).Order());
    }

    [Fact]
    public void Unnamed_operations_are_numbered_after_the_names_already_in_the_list()
    {
        // The first operation already holds "Plate 1"; the second has no name.
        var operations = new List<Operation> { new StiffeningPlateOperation { Name = "Plate 1" }, new StiffeningPlateOperation() };

        PrideZa.DataModel.Converters.Geometric.Operations.OperationNaming.FillDefaultNames(operations);

        // Numbering skips the name already taken, so the unnamed operation becomes "Plate 2"
        // rather than another "Plate 1".
        Assert.Equal(new[] { "Plate 1", "Plate 2" }, operations.Select(o => o.Name));
    }

    [Fact]
    public async Task Untransferred_welds_are_reported_with_their_reason()
    {
        var root = new DataModelRoot();
        var exporter = new SourceModelPhysicalToGeometricModelExporter(new ConverterLogger(), new MprlManager());
        // A weld far from any joint, and one at the joint that holds a single part.
        var stray = new Weld { SourceId = 90, Name = "Stray", Thickness = 0.005, Start = P(9, 9, 9), End = P(9.1, 9, 9), ConnectedParts = EntityList.Create<Entity>() };
        // The stray weld goes in as an extra component of the one-beam frame; it joins no parts
        // and lies far from the joint at 3 m.
        SourceModelPhysical model = Frame(1, null, stray);
        var beam = model.Members.Values.Single(m => m.Name == "B1");
        // The lone weld sits at the joint, 0.15 m below the beam axis at z = 2.85, but lists only
        // the beam, so it has a single part to join.
        var lone = new Weld { SourceId = 91, Name = "Lone", Thickness = 0.005, Start = P(0.15, -0.07, 2.85), End = P(0.15, 0.07, 2.85), ConnectedParts = EntityList.Create<Entity>(beam) };
        // The record copy replaces only the component dictionary with one that also holds the lone
        // weld; every other member of the model is the same object as before.
        model = model with { ManufacturingComponents = model.ManufacturingComponents.Values.Append(lone).ToDictionary(c => c.Id).ToEntityDictionary() };

        GeometricConversionResult result = null;
        // ConvertWithMaps returns the model together with side reports such as the untransferred
        // welds.
        await root.ExecuteInTransactionAsync(() => result = exporter.ConvertWithMaps(model, root.GetRepository()));
        // A weld that never reached the model is added by hand, so the third category, not
        // imported, has an entry too.
        result.UntransferredWelds.AddNotImported("Unread", UntransferredWeldReason.UnsupportedType, "no lines");

        var connection = Assert.Single(result.Model.Connections);
        Assert.Equal(("Stray", UntransferredWeldReason.NotInAnyConnection), Summary(Assert.Single(result.UntransferredWelds.NotInAnyConnection)));
        // The lone weld is reported under the one connection's id because it lies at that joint.
        Assert.Equal(("Lone", UntransferredWeldReason.OnePart), Summary(Assert.Single(result.UntransferredWelds.ForConnection(connection.Id))));
        Assert.Equal(("Unread", UntransferredWeldReason.UnsupportedType), Summary(Assert.Single(result.UntransferredWelds.NotImported)));
        // All spans the three categories: one not in any connection, one for the connection and
        // one not imported.
        Assert.Equal(3, result.UntransferredWelds.All.Count());

        // Reduces a report to name and reason so each category is checked with one tuple.
        static (string, UntransferredWeldReason) Summary(UntransferredWeld weld) => (weld.WeldName, weld.Reason);
    }

    [Fact]
    public async Task Validation_maps_source_items_to_the_library_of_the_country_and_reports_the_rest()
    {
        // Each table declares its kind and country; the EN steel table holds only S355.
        var steelTable = new MprlTable(Guid.NewGuid(), "Steel EN", TableContainerType.MATERIAL, CountryCode.EN, [new LibrarySteel(Guid.NewGuid(), "S355")]) { MaterialType = MaterialType.Steel };
        // The USA table is a copy with a new id, country and content, so A992 is in the library
        // but not for EN.
        var usaTable = steelTable with { Id = Guid.NewGuid(), CountryCode = CountryCode.USA, Elements = [new LibrarySteel(Guid.NewGuid(), "A992")] };
        // The section table has no country and still serves the EN validation below.
        var sections = new MprlTable(Guid.NewGuid(), "Sections", TableContainerType.CrossSection, CountryCode.None,
            [new LibrarySection(Guid.NewGuid(), "IPE300", CssType.ISection, new ISectionDimensions(0.3, 0.15, 0.0071, 0.0107, 0, 0.015, 0))]);
        // The EN bolt table holds only "M20 8.8".
        var bolts = new MprlTable(Guid.NewGuid(), "Bolts EN", TableContainerType.FastenersDatabase, CountryCode.EN, [new LibraryBolt(Guid.NewGuid(), "M20 8.8")]) { FastenerType = FastenerType.Bolt };
        var library = new MprlManager([steelTable, usaTable, sections, bolts]);

        var filler = new MaterialWeldingEN { Name = "E42" };
        // The custom conversion is keyed by the filler object itself, so it matches this very
        // instance, which is added to the model below.
        var custom = new CustomConversions { [filler] = new PrideZa.DataModel.Materials.Welding.MaterialWeldingEN { Name = "E42 custom" } };
        // The name table maps Fe510 to a candidate list that includes S355, which the mapping is
        // expected to report as the updated name.
        var names = new NameTables { SteelMaterials = new NameTable { ["Fe510"] = ["", "S355"] } };
        var materials = new PhysicalMaterialDictionaries();
        // Steel materials known only by name: one that matches, one that is renamed, and one from
        // another country.
        materials.Add(1, new SteelENMaterialByName { Name = "S355" });
        materials.Add(2, new SteelENMaterialByName { Name = "Fe510" });
        materials.Add(3, new SteelENMaterialByName { Name = "A992" });
        materials.Add(4, filler);
        // The model has no members or components; the test checks only the item mapping.
        var model = new SourceModelPhysical
        {
            SteelMaterials = materials.SteelMaterials,
            ConcreteMaterials = materials.ConcreteMaterials,
            ReinforcementMaterials = materials.ReinforcementMaterials,
            WeldingMaterials = materials.WeldingMaterials,
            BoltGrades = materials.BoltGrades,
            CrossSections = new Dictionary<int, CrossSection>
            {
                [1] = new SingleMaterialCrossSection { Name = "IPE 300", Shape = new UniqueNameShape { UniqueName = "IPE300" } },
                [2] = new SingleMaterialCrossSection { Name = "Plate 20", Shape = new SteelRolledRectangle { Width = 0.2, Height = 0.02 } },
            }.ToEntityDictionary(),
            BoltAssemblies = new Dictionary<int, BoltAssemblyBase> { [1] = new BoltAssemblyENByName { Name = "M20 8.8" }, [2] = new BoltAssemblyENByName { Name = "M99" } }.ToEntityDictionary(),
        };
        // The validator combines the library, the custom conversions and the name tables to
        // resolve each source item.
        var validator = new SourceModelConversionValidator(library, custom, names, new ConverterLogger());

        // Validated for EN, so A992, listed only in the USA table, stays without a library
        // element.
        PhysicalModelItemsMapping mapping = validator.ValidateModel(model, CountryCode.EN);

        // S355 matches, Fe510 is renamed to it, and A992 is in the USA table only.
        Assert.Equal(new[] { ("S355", null, "S355"), ("Fe510", "S355", "S355"), ("A992", null, null) },
            mapping.SteelMaterials.Select(m => (m.SourceMaterial.Name, m.UpdatedName, m.MprlElement?.Name)));
        // The filler gets its custom target instead of a library match.
        Assert.Equal("E42 custom", Assert.Single(mapping.WeldingMaterials).CustomTarget.Name);
        // The section given by a library name is looked up and found; the rectangle plate is
        // defined by its own shape and has no library element.
        Assert.Equal(new[] { (false, "IPE300"), (true, null) }, mapping.CrossSections.Select(c => (c.DefinedByShape, c.MprlElement?.Name)));
        // M99 has no entry in the EN bolt table.
        Assert.Equal(new[] { "M20 8.8", null }, mapping.BoltAssemblies.Select(b => b.MprlElement?.Name));
        // A992 and M99 are left without a library element, so the mapping reports unresolved
        // items.
        Assert.True(mapping.HasUnresolved());
        // The filler's custom target counts as a custom material conversion.
        Assert.True(mapping.HasCustomMaterialConversions());

        // The mapping carries the library section into the conversion of a model naming it.
        var root = new DataModelRoot();
        // The frame's beam section now names IPE300 instead of giving dimensions, so its shape has
        // to come from the library.
        SourceModelPhysical frame = Frame(1, new UniqueNameShape { UniqueName = "IPE300" });
        var exporter = new SourceModelPhysicalToGeometricModelExporter(new ConverterLogger(), library);
        GeometricModel geometric = null;
        // A fresh validation of the frame is passed to Convert, which uses it to turn the named
        // shape into the library section.
        await root.ExecuteInTransactionAsync(() => geometric = exporter.Convert(frame, root.GetRepository(), validator.ValidateModel(frame, CountryCode.EN)));
        var ipe = Assert.IsType<PrideZa.DataModel.CrossSections.SingleComponentCrossSection>(geometric.CrossSections.Single(c => c.UserName == "IPE300"));
        Assert.Equal((0.3, 0.15), (Assert.IsType<SteelRolledI>(ipe.Shape).Height, ((SteelRolledI)ipe.Shape).Width));
    }

    /// <summary>
    /// Library steel element with fixed physical constants; only its id and name vary.
    /// </summary>
    private sealed record LibrarySteel(Guid Id, string Name) : IMprlMaterial
    {
        public double E => 210e9;
        public double Poisson => 0.3;
        public double UnitMass => 7850;
        public double SpecificHeat => 0.6;
        public double ThermalExpansion => 1.2e-5;
        public double ThermalConductivity => 45;
    }

    /// <summary>
    /// Library cross-section; Dimension is untyped and here carries an ISectionDimensions.
    /// </summary>
    private sealed record LibrarySection(Guid Id, string Name, CssType CrossSectionType, object Dimension) : IMprlCrossSection;

    /// <summary>
    /// The positional values map straight onto the interface's members, so the IPE300 entry carries
    /// 0.3 and 0.15 first.
    /// </summary>
    private sealed record ISectionDimensions(double D, double B, double tw, double tf, double tapperF, double rw, double r1) : ICssDimensionISection;

    /// <summary>
    /// Library bolt assembly with constant dimensions in the same range as the M20 built in the
    /// frame.
    /// </summary>
    private sealed record LibraryBolt(Guid Id, string Name) : IBoltAssembly, IBoltAssembly2
    {
        public bool WasherAtHeat => true;
        public bool WasherAtNut => true;
        public Guid BoltGradeTableID => Guid.Empty;
        public Guid BoltGradeID => Guid.Empty;
        public double Diameter => 0.02;
        public double BoreHole => 0.022;
        public double HeadDiameter => 0.03;
        public double DiagonalHeadDiameter => 0.035;
        public double HeadHeight => 0.013;
        public double GrossCssArea => 3.14e-4;
        public double TensileStressArea => 2.45e-4;
        public double NutThickness => 0.016;
        public double WasherThickness => 0.004;
    }

    /// <summary>
    /// A name converts only when it is a key, and the result is its array of candidate names.
    /// </summary>
    private sealed class NameTable : Dictionary<string, string[]>, IMprlNameConversionTable
    {
        public bool TryConvertName(string name, out string[] result) => TryGetValue(name, out result);
    }

    /// <summary>
    /// One table per item kind; the test sets only SteelMaterials, so the other tables are null.
    /// </summary>
    private sealed class NameTables : IItemNameResolver
    {
        public IMprlNameConversionTable SteelMaterials { get; init; }
        public IMprlNameConversionTable ConcreteMaterials { get; init; }
        public IMprlNameConversionTable BoltGrades { get; init; }
        public IMprlNameConversionTable WeldingMaterials { get; init; }
        public IMprlNameConversionTable ReinforcementMaterials { get; init; }
        public IMprlNameConversionTable CrossSections { get; init; }
    }

    /// <summary>The custom conversions of an edit session, of which the validator reads only the lookup.</summary>
    private sealed class CustomConversions : Dictionary<object, object>, IModelCustomConversionService
    {
        /// <summary>
        /// The one working member: a lookup by source object that uses the dictionary's key
        /// equality.
        /// </summary>
        public bool TryGet(object source, out object converted) => TryGetValue(source, out converted);
        /// <summary>
        /// Every other member throws NotSupportedException, so any call beyond the lookup fails the
        /// test.
        /// </summary>
        public bool TryGet(Type sourceType, string name, out object converted) => throw new NotSupportedException();
        public void BeginEdit() => throw new NotSupportedException();
        public Task CommitEditAsync(ITransactionContext context) => throw new NotSupportedException();
        public void CancelEdit() => throw new NotSupportedException();
        public void Store(object source, object converted) => throw new NotSupportedException();
        public Task StoreAppliedIdsAsync(IReadOnlyCollection<CustomConversionAppliedIds> applications, ITransactionContext context) => throw new NotSupportedException();
        public IReadOnlyCollection<Guid> GetAppliedIds(object source) => throw new NotSupportedException();
    }
}
