/*
 * Tests converters from an open-model graph into the product's physical, analytical, check and
 * geometric models, and from a geometric model back into an open model. Frame builds a fresh
 * column-and-beam connection model on every call, so no test sees another's objects. The physical
 * and analytical exporters run inside a DataModelRoot transaction, and CheckModelOfFrame composes
 * them with a geometric exporter. The tests then check names, counts, skipped items recorded in
 * ConversionNotes, and the exporters' maps from source items to created objects.
 */
using System.Reflection;
using IdeaCheckbotProjectConverter.Diagnostics;
using PrideZa.DataModel;
using PrideZa.DataModel.Checkbot;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Converters;
using PrideZa.DataModel.Converters.Geometric;
using PrideZa.DataModel.Converters.OpenModel;
using PrideZa.DataModel.Converters.OpenModel.Diagnostics;
using PrideZa.DataModel.Converters.Source;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.CrossSections.Shapes.SteelRolled;
using PrideZa.DataModel.Source.Analytical;
using PrideZa.DataModel.Source.Physical;
using PrideZa.DataModel.Source.Physical.Entities;
using SyneLin.MprlManager;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Result;
using Xunit;
using GeometricModel = PrideZa.DataModel.Geometric.GeometricModel;
using OpenBoltAssembly = SyneLin.OpenModel.Material.BoltAssembly;
using OpenBoltGrid = SyneLin.OpenModel.Connection.BoltGrid;
using OpenLoadCase = SyneLin.OpenModel.Loading.LoadCase;
using OpenModelRoot = SyneLin.OpenModel.OpenModel;
using OpenPoint3D = SyneLin.OpenModel.Geometry3D.Point3D;
using OpenVector3D = SyneLin.OpenModel.Geometry3D.Vector3D;

namespace Backend.Tests;

public class Part028OpenModelConvertersTests
{
    /// <summary>A logger of every interface the exporters take that writes nothing.</summary>
    public class SilentLogger : DispatchProxy
    {
        /// <summary>
        /// Every call on the proxied interface returns null, so each logging method does nothing.
        /// </summary>
        protected override object Invoke(MethodInfo targetMethod, object[] args) => null;
    }

    /// <summary>
    /// DispatchProxy.Create builds a runtime implementation of IIdeaImportLogger that routes each
    /// call to SilentLogger.Invoke.
    /// </summary>
    private static IIdeaImportLogger Logger() => DispatchProxy.Create<IIdeaImportLogger, SilentLogger>();

    private static ReferenceElement Ref(OpenElementId element) => new(element);

    /// <summary>
    /// Builds a closed rectangle centred on the origin; the last segment returns to the start
    /// point. For w 0.2 and h 0.4 the corners lie at ±0.1, ±0.2.
    /// </summary>
    private static PolyLine2D Rectangle(double w, double h) => new()
    {
        StartPoint = new Point2D { X = -w / 2, Y = -h / 2 },
        Segments = new List<Segment2D>
        {
            new LineSegment2D { EndPoint = new Point2D { X = w / 2, Y = -h / 2 } },
            new LineSegment2D { EndPoint = new Point2D { X = w / 2, Y = h / 2 } },
            new LineSegment2D { EndPoint = new Point2D { X = -w / 2, Y = h / 2 } },
            new LineSegment2D { EndPoint = new Point2D { X = -w / 2, Y = -h / 2 } },
        },
    };

    /// <summary>
    /// A column C1 (member 1, 0..4 m up Z) and a beam B1 (member 2, from the column face at 3 m along
    /// X) meeting at connection point 7 on node 5: an end plate P1 welded to the beam (W1) and bolted
    /// to the column, an unnamed plate, and a weld W2 of a type that has no counterpart. A load case
    /// LC1 in group G.
    /// </summary>
    private static OpenModelRoot Frame()
    {
        var model = new OpenModelRoot { OriginSettings = new OriginSettings { CountryCode = CountryCode.ECEN } };
        var steel = new MatSteelEc2 { Id = 1, Name = "S355", E = 210e9, fy = 355e6, fu = 490e6 };
        var grade = new MaterialBoltGradeEc2 { Id = 1, Name = "8.8", fyb = 640e6, fub = 800e6 };
        model.AddObject(steel);
        model.AddObject(grade);
        var heb = new CrossSectionParameter { Id = 1, Name = "HEB300", Material = Ref(steel) };
        CrossSectionFactory.FillRolledI(heb, 0.3, 0.3, 0.011, 0.019, 0.027, 0, 0);
        var ipe = new CrossSectionParameter { Id = 2, Name = "IPE300", Material = Ref(steel) };
        CrossSectionFactory.FillRolledI(ipe, 0.15, 0.3, 0.0071, 0.0107, 0.015, 0, 0);
        model.AddObject(heb);
        model.AddObject(ipe);

        // Each point is added to the model as it is made and named "N" plus its id.
        OpenPoint3D Point(int id, double x, double y, double z)
        {
            var p = new OpenPoint3D { Id = id, Name = "N" + id, X = x, Y = y, Z = z };
            model.AddObject(p);
            return p;
        }

        // Builds the line, element and member with one shared id; the element's name gains "_E".
        // The local Y axis is always (0, 1, 0), and only X and Z vary.
        Member1D Bar(int id, string name, CrossSectionParameter css, OpenPoint3D from, OpenPoint3D to, OpenVector3D x, OpenVector3D z)
        {
            var line = new LineSegment3D
            {
                Id = id, StartPoint = Ref(from), EndPoint = Ref(to),
                LocalCoordinateSystem = new CoordSystemByVector { VecX = x, VecY = new OpenVector3D(0, 1, 0), VecZ = z },
            };
            model.AddObject(line);
            var element = new Element1D { Id = id, Name = name + "_E", Segment = Ref(line), CrossSectionBegin = Ref(css), CrossSectionEnd = Ref(css) };
            model.AddObject(element);
            var member = new Member1D { Id = id, Name = name, Elements1D = { Ref(element) }, CrossSection = Ref(css) };
            model.AddObject(member);
            return member;
        }

        // Points 1 to 4 come from these two bars, and point 5 is made for the connection node
        // below; the analytical test counts these five nodes.
        Bar(1, "C1", heb, Point(1, 0, 0, 0), Point(2, 0, 0, 4), new OpenVector3D(0, 0, 1), new OpenVector3D(-1, 0, 0));
        Bar(2, "B1", ipe, Point(3, 0.15, 0, 3), Point(4, 4, 0, 3), new OpenVector3D(1, 0, 0), new OpenVector3D(0, 0, 1));
        var point = new ConnectionPoint { Id = 7, Name = "CP1", Node = Ref(Point(5, 0, 0, 3)) };
        model.AddObject(point);

        // The beam data ids 1 and 2 are the ids of members C1 and B1.
        var column = new BeamData { Id = 1, Name = "C1" };
        var beam = new BeamData { Id = 2, Name = "B1" };
        // Every plate lies at the same origin and axes with thickness 0.02; only the outline size
        // and name vary.
        PlateData Plate(int id, string name, double w, double h) => new()
        {
            Id = id, Name = name, Thickness = 0.02, Material = Ref(steel), Geometry = new Region2D { Outline = Rectangle(w, h) },
            Origin = new OpenPoint3D { X = 0.15, Y = 0, Z = 3 }, AxisX = new OpenVector3D(0, 1, 0), AxisY = new OpenVector3D(0, 0, 1), AxisZ = new OpenVector3D(1, 0, 0),
        };
        var plate = Plate(1, "P1", 0.2, 0.4);
        var bolts = new OpenBoltAssembly { Id = 1, Name = "M20 8.8", Diameter = 0.02, Borehole = 0.022, HeadDiameter = 0.03, HeadHeight = 0.013, NutThickness = 0.016, BoltGrade = Ref(grade) };
        model.AddObject(bolts);
        // Both welds join plate P1 to the beam with the same line; only the weld type differs.
        WeldData Weld(int id, string name, SyneLin.OpenModel.Connection.WeldType type) => new()
        {
            Id = id, Name = name, Thickness = 0.006, WeldType = type,
            Geometry = new List<WeldGeometryData> { new WeldLineData { Start = new OpenPoint3D { X = 0.15, Y = -0.07, Z = 3.15 }, End = new OpenPoint3D { X = 0.15, Y = 0.07, Z = 3.15 } } },
            ConnectedParts = { Ref(plate), Ref(beam) },
            EdgePart = Ref(plate),
        };
        // The second plate has a null name, so the exporter must invent one. W2's FilletWithHoles
        // type is the one the physical test expects to be skipped.
        model.Connections.Add(new ConnectionData
        {
            ConnectionPoint = Ref(point),
            Beams = { column, beam },
            Plates = { plate, Plate(2, null, 0.1, 0.1) },
            BoltGrids =
            {
                new OpenBoltGrid
                {
                    Id = 1, Name = "G1", Origin = new OpenPoint3D { X = 0.15, Y = 0, Z = 3 }, AxisX = new OpenVector3D(0, 1, 0), AxisY = new OpenVector3D(0, 0, 1), AxisZ = new OpenVector3D(1, 0, 0),
                    Length = 0.04, BoltAssembly = Ref(bolts), BoltInteraction = SyneLin.OpenModel.Parameters.BoltShearType.BEARING,
                    Positions = { new OpenPoint3D { X = 0.15, Y = -0.05, Z = 2.9 }, new OpenPoint3D { X = 0.15, Y = 0.05, Z = 2.9 }, new OpenPoint3D { X = 0.15, Y = -0.05, Z = 3.1 }, new OpenPoint3D { X = 0.15, Y = 0.05, Z = 3.1 } },
                    ConnectedParts = { Ref(plate), Ref(column) },
                },
            },
            Welds = { Weld(1, "W1", SyneLin.OpenModel.Connection.WeldType.Fillet), Weld(2, "W2", SyneLin.OpenModel.Connection.WeldType.FilletWithHoles) },
        });

        var group = new SyneLin.OpenModel.Loading.LoadGroup { Id = 1, Name = "G", GroupType = SyneLin.OpenModel.Loading.LoadGroupType.Permanent };
        model.AddObject(group);
        model.AddObject(new OpenLoadCase { Id = 1, Name = "LC1", LoadType = SyneLin.OpenModel.Loading.LoadCaseType.typePermanent, LoadGroup = Ref(group) });
        return model;
    }

    [Fact]
    public async Task Physical_exporter_converts_the_connections_and_names_unnamed_components()
    {
        var root = new DataModelRoot();
        var exporter = new OpenModelToPhysicalModelExporter(Logger());
        var notes = new ConversionNotes();
        SourceModelPhysical physical = null;

        // The exporter runs inside the transaction, and the lambda captures its result for the
        // assertions after it completes.
        await root.ExecuteInTransactionAsync(() => physical = exporter.Convert(Frame(), root.GetRepository(), null, notes));

        Assert.Equal(new[] { (1, "C1"), (2, "B1") }, physical.Members.Select(m => (m.Key, m.Value.Name)).OrderBy(m => m.Key));
        // The unnamed plate takes the first plate name not in use.
        Assert.Equal(new[] { "G1", "P1", "P2", "W1" }, physical.ManufacturingComponents.Values.Select(c => c switch
        {
            Plate p => p.Name, FastenerGrid g => g.Name, Weld w => w.Name, _ => "?",
        }).Order());
        // A single steel material and a single bolt grade are expected; cross section key 2 is the
        // IPE.
        Assert.Equal(("S355", "IPE300", "8.8"), (Assert.Single(physical.SteelMaterials).Value.Name, physical.CrossSections[2].Name, Assert.Single(physical.BoltGrades).Value.Name));
        var point = Assert.Single(physical.ConnectionPoints).Value;
        // The four components on the connection point are P1, P2, bolt grid G1 and weld W1; W2 is
        // left out.
        Assert.Equal((5, 3.0, 4), (point.NodeId, point.Position.Z, point.ManufacturingComponentIds.Count));
        Assert.Equal(new[] { 1, 2 }, point.MemberIomIds);
        Assert.Equal(SkippedSourceWeldReason.UnsupportedType, Assert.Single(notes.SkippedWelds).Reason);
        // The processed-items map is keyed by source type and id and yields the object created for
        // that item.
        Assert.Same(physical.Members[2], exporter.GetProcessedItemsMap()[new ItemKey(typeof(Member1D), 2)].Target);
    }

    [Fact]
    public async Task Analytical_exporter_converts_members_and_loads_and_lays_results_on_elements()
    {
        var root = new DataModelRoot();
        var exporter = new OpenModelToAnalyticalModelExporter(Logger());
        var notes = new ConversionNotes();
        // My is always twice N, so Forces(1, -20) gives My -40, which is checked below.
        ResultOfInternalForces Forces(int loadCase, double n) => new() { Loading = new ResultOfLoading { Id = loadCase, LoadingType = LoadingType.LoadCase }, N = n, My = 2 * n };
        // Element 2 lists its sections at position 1 before position 0 and includes load case 9,
        // which is not in the model. Element 99 does not exist. All three cases must end up in the
        // notes or be reordered.
        var results = new OpenModelResult
        {
            ResultOnMembers =
            {
                new ResultOnMembers
                {
                    Members =
                    {
                        new ResultOnMember
                        {
                            Member = new ResultMember { Id = 2, MemberType = MemberType.Element1D },
                            Results =
                            {
                                new ResultOnSection { AbsoluteRelative = 1, Results = { Forces(1, -20), Forces(9, 5) } },
                                new ResultOnSection { AbsoluteRelative = 0, Results = { Forces(1, -10), Forces(9, 5) } },
                            },
                        },
                        new ResultOnMember { Member = new ResultMember { Id = 99, MemberType = MemberType.Element1D } },
                    },
                },
            },
        };
        SourceModelAnalytical analytical = null;

        await root.ExecuteInTransactionAsync(() => analytical = exporter.ConvertWithResults(Frame(), results, root.GetRepository(), null, notes));

        Assert.Equal(new[] { "B1", "C1" }, analytical.Members1D.Values.Select(m => m.Name).Order());
        Assert.Equal((5, 2, "LC1", "G"), (analytical.Nodes.Count, analytical.Elements1D.Count, analytical.LoadCases[1].Name, analytical.LoadCases[1].LoadGroup.Name));
        var onBeam = analytical.Elements1D[2].ResultsOnElement;
        // The column's element has no results given, so no results object is created for it.
        Assert.Null(analytical.Elements1D[1].ResultsOnElement);
        // Sections by position; the unknown load case 9 is left out.
        Assert.Equal(new[] { 0.0, 1.0 }, onBeam.PositionsOnElement);
        // Ordered by position, section 0 carries -10 and section 1 carries -20.
        Assert.Equal(new[] { -10f, -20f }, onBeam.GetInternalForces(analytical.LoadCases[1].Id).Select(f => f.N));
        // Index 1 is the section at position 1, whose My is 2 × -20.
        Assert.Equal(-40f, onBeam.GetInternalForces(analytical.LoadCases[1].Id, 1)?.My);
        Assert.Equal(new[] { "LoadCase 9", "Element1D 99" }, notes.Items.Where(n => n.Kind == ConversionNoteKind.ResultsSkipped).Select(n => n.Item));
        Assert.Same(analytical.Members1D[1], exporter.GetProcessedItemsMap()[new ItemKey(typeof(Member1D), 1)].Target);
    }

    /// <summary>
    /// The analytical and physical exporters share one silent logger, while the geometric exporter
    /// gets its own ConverterLogger and MprlManager. The root is returned so tests can read back
    /// what was stored.
    /// </summary>
    private static async Task<(CheckModel Model, DataModelRoot Root)> CheckModelOfFrame()
    {
        var root = new DataModelRoot();
        var logger = Logger();
        var exporter = new OpenModelToCheckModelExporter(logger, new OpenModelToAnalyticalModelExporter(logger), new OpenModelToPhysicalModelExporter(logger),
            new SourceModelPhysicalToGeometricModelExporter(new ConverterLogger(), new MprlManager()));
        return (await exporter.ConvertAsync(Frame(), root), root);
    }

    [Fact]
    public async Task Check_model_exporter_builds_every_model_and_the_maps_in_one_transaction()
    {
        var (check, root) = await CheckModelOfFrame();

        // The check model stored in the repository holds the same geometry as the returned one,
        // which shows it was saved.
        Assert.Equal(check.CheckGeometry.Id, root.GetRepository().GetById<CheckModel>(check.Id).CheckGeometry.Id);
        Assert.Equal((2, 2), (check.AnalyticalSource.Members1D.Count, check.PhysicalSource.Members.Count));
        Assert.Equal(new[] { "B1", "C1" }, check.CheckGeometry.Members.Select(m => m.Name).Order());
        var connection = Assert.Single(check.CheckGeometry.Connections);
        // Every geometric member has an entry in the geometric-to-physical map.
        Assert.Equal(check.CheckGeometry.Members.Count, check.GeometricToPhysicalMap.Members.Count);
        var mapped = check.GeometricToPhysicalMap.Connections[connection];
        // The connection keeps the open-model connection point and node it was found at.
        Assert.Equal((7, 5), (mapped.OriginalConnectionPointId, mapped.OriginalConnectionPointNodeId));
        Assert.Equal(check.PhysicalSource.Members.Values.Select(m => m.Id).Order(), mapped.StructuralMemberIds.Order());
        Assert.NotNull(check.PhysicalToAnalyticalMap);
    }

    /// <summary>
    /// A named TICut section is not written, a named Z section is written, and a Z section with no
    /// name is not written.
    /// </summary>
    [Theory]
    [InlineData("TICut", "T1", false)]
    [InlineData("Z", "Z1", true)]
    [InlineData("Z", null, false)]
    public async Task Geometric_model_goes_back_to_connection_points_and_cross_section_parameters(string shape, string userName, bool written)
    {
        var (check, _) = await CheckModelOfFrame();
        GeometricModel geometric = check.CheckGeometry;
        Shape odd = shape == "TICut"
            ? new SteelRolledTICut { CutHeight = 0.1, Subshape = new SteelRolledI { Width = 0.2, Height = 0.2, FlangeThickness = 0.02, WebThickness = 0.01 } }
            : new ConcreteZ { Height = 0.5, TopWidth = 0.3, BottomWidth = 0.3, WebWidth = 0.1, ThicknessTop = 0.1, ThicknessBottom = 0.1 };
        var extra = new SingleComponentCrossSection { Shape = odd, Material = Assert.Single(geometric.SteelMaterials), UserName = userName };
        // The with expression copies the record with the extra section appended and leaves the
        // check model's geometry unchanged.
        geometric = geometric with { CrossSections = geometric.CrossSections.Append(extra).ToEntityList() };

        // The exporter returns the open model together with the items it could not write.
        var (model, unsupported) = new GeometricModelToOpenModelExporter(Logger()).Convert(geometric);

        var names = model.CrossSection.Select(c => c.Name).ToList();
        Assert.Contains("IPE300", names);
        // "?" replaces a null name so Contains gets a string; no section is expected to carry it.
        Assert.Equal(written, names.Contains(userName ?? "?"));
        Assert.Equal(written ? 0 : 1, unsupported.Count);
        var ipe = (CrossSectionParameter)model.CrossSection.First(c => c.Name == "IPE300");
        var steel = model.MatSteel.Single(m => m.Id == ipe.Material.Id);
        Assert.Equal((CrossSectionType.I, typeof(MatSteelEc2), "S355", true), (ipe.CrossSectionType, steel.GetType(), steel.Name, steel.LoadFromLibrary));
        var point = Assert.Single(model.ConnectionPoint);
        // The connected members are the model's own 1D members.
        Assert.Equal(new[] { "B1", "C1" }, point.ConnectedMembers.Select(m => model.Member1D.Single(x => x.Id == m.MemberId.Id).Name).Order());
        // Z is compared to six decimal places.
        Assert.Equal(3.0, ((OpenPoint3D)point.Node.Element).Z, 6);
    }
}
