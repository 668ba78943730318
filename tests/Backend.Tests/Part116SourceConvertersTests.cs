/*
 * Builds small open models in memory and runs them through the converter providers made by the
 * physical, analytical and analytical-to-physical factories. Every conversion goes through a
 * ConverterContext keyed by open-model type and id, so one open item converts once and its result
 * is shared. That shared key also lets the tests look results up in the processed-items map.
 * Loggers are no-op DispatchProxy instances. The tests check the shapes and names of the converted
 * entities, which welds are skipped and why in ConversionNotes, material fallback and reuse,
 * errors for materials that cannot be resolved, and the enum mappings.
 */
using System.Reflection;
using PrideZa.DataModel;
using PrideZa.DataModel.Converters;
using PrideZa.DataModel.Converters.Source;
using PrideZa.DataModel.Converters.Source.AnalyticalToPhysical;
using PrideZa.DataModel.Converters.Source.Common;
using PrideZa.DataModel.Converters.Source.CrossSection;
using PrideZa.DataModel.Converters.Source.Diagnostics.Analytical;
using PrideZa.DataModel.Converters.Source.Diagnostics.AnalyticalToPhysical;
using PrideZa.DataModel.Converters.Source.Diagnostics.Physical;
using PrideZa.DataModel.Converters.Source.Physical;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.CrossSections.Shapes.SteelRolled;
using PrideZa.DataModel.Source.Analytical;
using PrideZa.DataModel.Source.CrossSections;
using PrideZa.DataModel.Source.CrossSections.Shapes;
using PrideZa.DataModel.Source.Materials.BoltGrade;
using PrideZa.DataModel.Source.Materials.Steel;
using PrideZa.DataModel.Source.Physical.Entities;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Model;
using Xunit;
using AnalyticalMember1D = PrideZa.DataModel.Source.Analytical.Entities.Member1D;
using LineElement = PrideZa.DataModel.Source.Analytical.Entities.LineElement;
using OpenBoltAssembly = SyneLin.OpenModel.Material.BoltAssembly;
using OpenBoltGrid = SyneLin.OpenModel.Connection.BoltGrid;
using OpenLoadCase = SyneLin.OpenModel.Loading.LoadCase;
using OpenModelRoot = SyneLin.OpenModel.OpenModel;
using OpenPoint3D = SyneLin.OpenModel.Geometry3D.Point3D;
using OpenVector3D = SyneLin.OpenModel.Geometry3D.Vector3D;
using SourceBoltAssembly = PrideZa.DataModel.Source.Physical.Entities.Fasteners.BoltAssembly;
using SourceBoltGrid = PrideZa.DataModel.Source.Physical.Entities.BoltGrid;
using SourceCrossSection = PrideZa.DataModel.Source.CrossSections.CrossSection;
using SourceLoadCase = PrideZa.DataModel.Source.Analytical.LoadCase;
using SourceLoadCombination = PrideZa.DataModel.Source.Analytical.LoadCombination;
using SourceWeldedI = PrideZa.DataModel.Source.CrossSections.Shapes.SteelWelded.SteelWeldedI;

namespace Backend.Tests;

public class Part116SourceConvertersTests
{
    /// <summary>A logger of every interface the factories take that writes nothing.</summary>
    public class SilentLogger : DispatchProxy
    {
        /// <summary>
        /// Returns null for any call on any logger interface, so one proxy type serves every
        /// factory without hand-written stubs.
        /// </summary>
        protected override object Invoke(MethodInfo targetMethod, object[] args) => null;
    }

    private static T Loggers<T>() => DispatchProxy.Create<T, SilentLogger>();

    private static ConverterContext<OpenElementId, Entity, ItemKey, OpenModelRoot> Context(
        ConverterProvider<OpenElementId, Entity> provider, OpenModelRoot model, ConversionNotes notes = null)
        => new(provider, null, item => new ItemKey(item.GetType(), item.Id), model, notes: notes);

    private static ReferenceElement Ref(OpenElementId element) => new(element);

    /// <summary>
    /// A closed outline starting at the origin: four line segments whose last end point returns to
    /// (0, 0).
    /// </summary>
    private static PolyLine2D Rectangle(double w, double h) => new()
    {
        StartPoint = new Point2D { X = 0, Y = 0 },
        Segments = new List<Segment2D>
        {
            new LineSegment2D { EndPoint = new Point2D { X = w, Y = 0 } },
            new LineSegment2D { EndPoint = new Point2D { X = w, Y = h } },
            new LineSegment2D { EndPoint = new Point2D { X = 0, Y = h } },
            new LineSegment2D { EndPoint = new Point2D { X = 0, Y = 0 } },
        },
    };

    /// <summary>
    /// An open model with one steel, an IPE-like section, a 3 m member along X named
    /// <paramref name="memberName"/> and a connection at its start: the beam, a plate P1 of the steel,
    /// a plate P2 with no material, a friction bolt grid through both, and three welds of which W2 has
    /// an unsupported type and W3 no geometry.
    /// </summary>
    private static (OpenModelRoot Model, ConnectionData Connection) OpenModelWithConnection(string memberName)
    {
        var model = new OpenModelRoot { OriginSettings = new OriginSettings { CountryCode = CountryCode.ECEN } };
        var steel = new MatSteelEc2 { Id = 1, Name = "S355", E = 210e9, fy = 355e6, fu = 490e6 };
        var grade = new MaterialBoltGradeEc2 { Id = 1, Name = "8.8", fyb = 640e6, fub = 800e6 };
        model.AddObject(steel);
        model.AddObject(grade);

        var css = new CrossSectionParameter { Id = 1, Name = "IPE300", Material = Ref(steel) };
        // The first test reads 0.3 back as the section height and 0.015 as the web-flange radius.
        CrossSectionFactory.FillRolledI(css, 0.15, 0.3, 0.0071, 0.0107, 0.015, 0, 0);
        model.AddObject(css);

        var start = new OpenPoint3D { Id = 1, Name = "N1", X = 0, Y = 0, Z = 0 };
        var end = new OpenPoint3D { Id = 2, Name = "N2", X = 3, Y = 0, Z = 0 };
        model.AddObject(start);
        model.AddObject(end);
        var line = new LineSegment3D
        {
            Id = 1,
            StartPoint = Ref(start),
            EndPoint = Ref(end),
            LocalCoordinateSystem = new CoordSystemByVector { VecX = new OpenVector3D(2, 0, 0), VecY = new OpenVector3D(0, 1, 0), VecZ = new OpenVector3D(0, 0, 1) },
        };
        model.AddObject(line);
        var element = new Element1D { Id = 1, Segment = Ref(line), CrossSectionBegin = Ref(css), CrossSectionEnd = Ref(css) };
        model.AddObject(element);
        // When the name is empty, the physical conversion names the member "M1", as the first test
        // expects.
        var member = new Member1D { Id = 1, Name = memberName, Elements1D = { Ref(element) }, CrossSection = Ref(css) };
        model.AddObject(member);

        var point = new ConnectionPoint { Id = 1, Name = "CP1", Node = Ref(start) };
        model.AddObject(point);
        var beam = new BeamData { Id = 1, Name = "B", };
        // The connection's local axes are rotated: local X runs along global Y, Y along global Z
        // and Z along global X.
        var axes = (Origin: new OpenPoint3D { X = 0, Y = -0.1, Z = -0.2 }, X: new OpenVector3D(0, 1, 0), Y: new OpenVector3D(0, 0, 1), Z: new OpenVector3D(1, 0, 0));
        var plate = new PlateData
        {
            Id = 1, Name = "P1", Thickness = 0.02, Material = Ref(steel), Geometry = new Region2D { Outline = Rectangle(0.2, 0.4) },
            Origin = axes.Origin, AxisX = axes.X, AxisY = axes.Y, AxisZ = axes.Z,
        };
        // P2 has no material. Converting it records a PlateSteelReplaced note naming S355, and the
        // plate gets the same material as P1.
        var loosePlate = new PlateData
        {
            Id = 2, Name = "P2", Thickness = 0.01, Geometry = new Region2D { Outline = Rectangle(0.1, 0.1) },
            Origin = axes.Origin, AxisX = axes.X, AxisY = axes.Y, AxisZ = axes.Z,
        };
        var bolts = new OpenBoltAssembly { Id = 1, Name = "M16 8.8", Diameter = 0.016, Borehole = 0.018, NutThickness = 0.013, BoltGrade = Ref(grade) };
        model.AddObject(bolts);
        // The grid lists the beam first and P1 second. Its FRICTION interaction becomes
        // BoltShearPlaneSlip in the source model.
        var grid = new OpenBoltGrid
        {
            Id = 1, Name = "BG1", Origin = axes.Origin, AxisX = axes.X, AxisY = axes.Y, AxisZ = axes.Z, Length = 0.05,
            Positions = { new OpenPoint3D { X = 0, Y = -0.05, Z = 0.1 }, new OpenPoint3D { X = 0, Y = 0.05, Z = 0.1 } },
            BoltAssembly = Ref(bolts), BoltInteraction = SyneLin.OpenModel.Parameters.BoltShearType.FRICTION,
            ConnectedParts = { Ref(beam), Ref(plate) },
        };
        // Every weld joins the beam to P1 with P1 as the edge part, so a converted weld's edge
        // part index is 1, the plate's place in ConnectedParts.
        WeldData Weld(int id, string name, SyneLin.OpenModel.Connection.WeldType type, bool withGeometry) => new()
        {
            Id = id, Name = name, Thickness = 0.005, WeldType = type,
            Geometry = withGeometry
                ? new List<WeldGeometryData> { new WeldLineData { Start = new OpenPoint3D { X = 0, Y = -0.1, Z = 0 }, End = new OpenPoint3D { X = 0, Y = 0.1, Z = 0 } } }
                : new List<WeldGeometryData>(),
            ConnectedParts = { Ref(beam), Ref(plate) },
            EdgePart = Ref(plate),
        };

        var connection = new ConnectionData
        {
            ConnectionPoint = Ref(point),
            Beams = { beam },
            Plates = { plate, loosePlate },
            BoltGrids = { grid },
            Welds =
            {
                Weld(1, "W1", SyneLin.OpenModel.Connection.WeldType.Fillet, true),
                Weld(2, "W2", SyneLin.OpenModel.Connection.WeldType.FilletWithHoles, true),
                Weld(3, "W3", SyneLin.OpenModel.Connection.WeldType.Fillet, false),
            },
        };
        model.Connections.Add(connection);
        return (model, connection);
    }

    [Fact]
    public void Physical_converters_turn_a_connection_into_source_entities_with_an_item_map_and_notes()
    {
        var (model, connection) = OpenModelWithConnection(memberName: "");
        var set = IomToPhysicalConvProviderFactory.Create(Loggers<IPhysicalSourceConvertersLoggers>());
        var notes = new ConversionNotes();
        var ctx = Context(set.Provider, model, notes);
        var point = (ConnectionPoint)connection.ConnectionPoint.Element;

        // As the physical exporter drives them: grids and plates through the provider, welds through the weld converter.
        var grid = ctx.Import<SourceBoltGrid>(connection.BoltGrids[0], point);
        var loosePlate = ctx.Import<Plate>(connection.Plates[1]);
        // The weld converter returns null for welds it skips and records why in notes. W1
        // converts, W2 is skipped for its type and W3 for having no geometry.
        var welds = connection.Welds.Select(weld => set.WeldConverter.Convert(ctx, weld, point, connection)).ToList();

        var member = Assert.IsType<Member>(grid.ConnectedParts[0]);
        var plate = Assert.IsType<Plate>(grid.ConnectedParts[1]);
        Assert.Equal(("M1", ConnectedElementRole.Standard), (member.Name, member.ConnectedMemberType));
        var segment = Assert.Single(member.MemberSegments);
        var css = Assert.IsType<SingleMaterialCrossSection>(segment.StartCrossSection);
        var shape = Assert.IsType<SteelRolledI>(css.Shape);
        Assert.Equal(("IPE300", 0.3, 0.015), (css.Name, shape.Height, shape.WebFlangeRadius));
        Assert.Equal((1.0, 3.0), (segment.Lcs.XAxis.X, segment.Segment.EndPoint.X));
        Assert.IsType<MaterialSteelEN>(plate.Material);
        // The steel with Id 1 is converted once and the same instance is reused by the
        // cross-section and the plate.
        Assert.Same(plate.Material, css.Material);
        Assert.Equal(PrideZa.DataModel.Source.Physical.Entities.BoltShearType.BoltShearPlaneSlip, grid.BoltInteraction);
        var bolts = Assert.IsType<SourceBoltAssembly>(grid.BoltAssembly);
        Assert.IsType<MaterialBoltGradeEN>(bolts.BoltGrade);

        Assert.Equal(new[] { member.Id, plate.Id }, welds[0].ConnectedParts.Select(part => part.Id));
        Assert.Equal((1, 1), (welds[0].EdgePartIndex, welds[0].Lines.Count));
        Assert.Null(welds[1]);
        Assert.Null(welds[2]);
        Assert.Equal(
            new[] { new SkippedSourceWeld("W2", SkippedSourceWeldReason.UnsupportedType, "FilletWithHoles"), new SkippedSourceWeld("W3", SkippedSourceWeldReason.NoGeometry, null) },
            notes.SkippedWelds);
        Assert.Equal(new ConversionNote(ConversionNoteKind.PlateSteelReplaced, "P2", "S355"), Assert.Single(notes.Items));
        Assert.Same(plate.Material, loosePlate.Material);

        // The map is keyed by open-model type and id, so the beam's member is found under Member1D
        // 1 and the grid under its open type.
        var map = ctx.GetProcessedItemsMap();
        Assert.Same(member, map[new ItemKey(typeof(Member1D), 1)].Target);
        Assert.Same(grid, map[new ItemKey(typeof(OpenBoltGrid), 1)].Target);
        Assert.Same(plate, map[new ItemKey(typeof(PlateData), 1)].Target);
    }

    [Fact]
    public void A_weld_whose_edge_part_is_unknown_keeps_its_lines()
    {
        var (model, connection) = OpenModelWithConnection(memberName: "B1");
        var set = IomToPhysicalConvProviderFactory.Create(Loggers<IPhysicalSourceConvertersLoggers>());
        var ctx = Context(set.Provider, model, new ConversionNotes());
        var source = connection.Welds[0];
        // Without an edge part the weld cannot point into its connected parts, so EdgePartIndex
        // becomes -1. Its single line is still kept, from Y -0.1 to 0.1.
        source.EdgePart = null;

        var weld = set.WeldConverter.Convert(ctx, source, (ConnectionPoint)connection.ConnectionPoint.Element, connection);

        var line = Assert.Single(weld.Lines);
        Assert.Equal((-1, -0.1, 0.1), (weld.EdgePartIndex, line.Start.Y, line.End.Y));
    }

    [Fact]
    public void Analytical_converters_turn_members_and_loads_into_source_entities_and_copy_members_to_physical()
    {
        var (model, _) = OpenModelWithConnection(memberName: "B1");
        var group = new SyneLin.OpenModel.Loading.LoadGroup { Id = 1, Name = "G", GroupType = SyneLin.OpenModel.Loading.LoadGroupType.Variable, Relation = Relation.Exclusive };
        var loadCase = new OpenLoadCase { Id = 1, Name = "LC1", LoadType = SyneLin.OpenModel.Loading.LoadCaseType.typeVariable, LoadGroup = Ref(group) };
        var combination = new CombiInput
        {
            Id = 1, Name = "CO1", TypeOfCombination = CombinationType.Serviceability,
            Items = { new CombiItem { LoadCase = Ref(loadCase), Coeff = 1.5 } },
        };
        model.AddObject(group);
        model.AddObject(loadCase);
        model.AddObject(combination);
        var ctx = Context(IomToAnalyticalConvProviderFactory.Create(Loggers<IAnalyticalSourceConvertersLoggers>()), model);

        // Importing the member also converts its element, its nodes and its cross-section.
        // Importing the combination pulls in its load case and load group.
        var member = ctx.Import<AnalyticalMember1D>(model.Member1D[0]);
        var combi = ctx.Import<SourceLoadCombination>(combination);

        var element = Assert.IsType<LineElement>(Assert.Single(member.Elements));
        // The element is named from the member name plus "_E1". Its end node keeps N2's name and
        // its X of 3.
        Assert.Equal(("B1", "B1_E1", "N2", 3.0), (member.Name, element.Name, element.EndNode.Name, element.EndNode.Position.X));
        Assert.Equal("IPE300", member.CrossSection.Name);
        var item = Assert.Single(combi.Items);
        var lc = Assert.IsType<SourceLoadCase>(item.LoadCase);
        Assert.Equal((PrideZa.DataModel.Source.Analytical.LoadCombinationType.Serviceability, 1.5, "LC1"), (combi.TypeOfCombination, item.Coeff, lc.Name));
        Assert.Equal(("G", LoadGroupRelation.Exclusive), (lc.LoadGroup.Name, lc.LoadGroup.Relation));
        // The start node of the element is the converted Point3D with Id 1, reached through the
        // map.
        Assert.Same(element.StartNode, ctx.GetProcessedItemsMap()[new ItemKey(typeof(OpenPoint3D), 1)].Target);

        // The analytical member copied into a physical one keeps its geometry; the cross-section is copied under a new id.
        var copies = new ConverterContext<Entity, Entity, Guid, object>(
            AnalyticalToPhysicalConvProviderFactory.Create(Loggers<IAnalyticalToPhysicalConvertersLoggers>()), null, entity => entity.Id, null);
        // The extra argument 7 shows up as the physical member's SourceId.
        var physical = copies.Import<Member>(member, 7);
        var segment = Assert.Single(physical.MemberSegments);
        Assert.Equal((7, "B1", 3.0), (physical.SourceId, physical.Name, segment.Segment.EndPoint.X));
        Assert.Equal("IPE300", segment.StartCrossSection.Name);
        Assert.NotEqual(member.CrossSection.Id, segment.StartCrossSection.Id);
    }

    [Theory]
    [InlineData("I", false, typeof(SteelRolledI))]
    [InlineData("WeldedI", false, typeof(SourceWeldedI))]
    [InlineData("Rect", false, typeof(SteelRolledRectangle))]
    [InlineData("Rect", true, typeof(ConcreteRectangle))]
    [InlineData("HollowCircle", true, typeof(ConcreteCircularHollow))]
    [InlineData("Library", false, typeof(UniqueNameShape))]
    public void Cross_section_parameters_give_the_shape_of_their_type_and_material(string shape, bool concrete, Type expected)
    {
        var model = new OpenModelRoot();
        SyneLin.OpenModel.Material.Material material = concrete
            ? new MatConcreteEc2 { Id = 1, Name = "C30/37" }
            : new MatSteelEc2 { Id = 1, Name = "S355" };
        model.AddObject(material);
        var css = new CrossSectionParameter { Id = 1, Name = shape, Material = Ref(material) };
        // Each case fills the parameter with one shape type. With the material kind, this picks
        // the source shape: for example, Rect becomes SteelRolledRectangle for steel and
        // ConcreteRectangle for concrete.
        switch (shape)
        {
            case "I": CrossSectionFactory.FillRolledI(css, 0.2, 0.4, 0.01, 0.02, 0.02, 0, 0); break;
            case "WeldedI": CrossSectionFactory.FillWeldedI(css, 0.2, 0.4, 0.01, 0.02); break;
            case "Rect": CrossSectionFactory.FillRectangle(css, 0.2, 0.4); break;
            case "HollowCircle": CrossSectionFactory.FillOHollow(css, 0.2, 0.05); break;
            case "Library": CrossSectionFactory.FillLibraryShape(css, "HEA200"); break;
        }

        var ctx = Context(IomToAnalyticalConvProviderFactory.Create(Loggers<IAnalyticalSourceConvertersLoggers>()), model);
        var converted = Assert.IsType<SingleMaterialCrossSection>(ctx.Import<SourceCrossSection>(css));

        Assert.IsType(expected, converted.Shape);
        Assert.Equal(material.Name, converted.Material.Name);
        if (converted.Shape is ConcreteCircularHollow hollow)
        {
            // The open model gives the radius.
            Assert.Equal(0.4, hollow.Diameter);
        }
    }

    [Fact]
    public void Materials_that_cannot_be_found_are_errors_naming_the_item()
    {
        var (model, connection) = OpenModelWithConnection(memberName: "B1");
        var css = (CrossSectionParameter)model.CrossSection[0];
        // Id 9 points at no material in the model, so neither the cross-section nor the plate can
        // resolve its material.
        css.Material = new ReferenceElement { Id = 9, TypeName = "MatSteel" };
        connection.Plates[0].Material = new ReferenceElement { Id = 9, TypeName = "MatSteel" };
        var set = IomToPhysicalConvProviderFactory.Create(Loggers<IPhysicalSourceConvertersLoggers>());

        // Each import gets a fresh context, so the cross-section failure leaves no partial state
        // behind for the plate import.
        var cssError = Assert.Throws<UnresolvedCrossSectionMaterialException>(() => Context(set.Provider, model).Import<SourceCrossSection>(css));
        var plateError = Assert.Throws<UnresolvedPlateMaterialException>(() => Context(set.Provider, model).Import<Plate>(connection.Plates[0]));

        Assert.Equal((1, 9), (cssError.CrossSectionId, cssError.MaterialId));
        // The plate is identified by its name and id together, as "P1[Id:1]", while the
        // cross-section is identified by its id alone.
        Assert.Equal(("P1[Id:1]", 9), (plateError.PlateId, plateError.MaterialId));
    }

    [Fact]
    public void Cut_methods_and_bolt_shear_types_map_by_name()
    {
        // The open value Beams becomes Not_defined, and BEARING becomes BoltShearPlane, the
        // counterpart of FRICTION's BoltShearPlaneSlip.
        Assert.Equal(PrideZa.DataModel.Source.Physical.Entities.CutMethod.Not_defined, new CutMethodConverter().Convert(SyneLin.OpenModel.Connection.CutMethod.Beams));
        Assert.Equal(PrideZa.DataModel.Source.Physical.Entities.BoltShearType.BoltShearPlane,
            new BoltInteractionConverter().Convert(SyneLin.OpenModel.Parameters.BoltShearType.BEARING));
    }
}
