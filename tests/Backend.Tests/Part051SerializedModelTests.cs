/*
 * Builds one check model that spans the analytical, physical and geometric slices and round-trips
 * it through a serializer made from every registered slice. The repository of a data model root
 * over that model gives the entities to save. The loaded text becomes a second root, and the test
 * checks the entity count, re-saves the loaded entities and compares the text. It then follows
 * references from the loaded check model into each source. Saved sorts by Id before saving, so the
 * two texts can be compared as plain strings. The geometric part of the model comes from the
 * geometric serialization tests' own builder.
 */
using PrideZa.DataModel;
using PrideZa.DataModel.Checkbot;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Entities;
using PrideZa.DataModel.Common.Geometry2D;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.Serialization.Serialization;
using PrideZa.DataModel.Source.Analytical;
using PrideZa.DataModel.Source.Analytical.Entities;
using PrideZa.DataModel.Source.CrossSections;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.Steel;
using PrideZa.DataModel.Source.Physical;
using PrideZa.DataModel.Source.Physical.Entities;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;
using PrideZa.ModelCoordinator.Serialization.Host;
using Xunit;
using PhysicalMember = PrideZa.DataModel.Source.Physical.Entities.Member;
using PhysicalSegment = PrideZa.DataModel.Source.Physical.Entities.MemberSegment;

namespace Backend.Tests;

public class Part051SerializedModelTests
{
    /// <summary>
    /// Identity frame: origin at zero and unit axes along global X, Y and Z. It is used both as the
    /// analytical element's local coordinate system and as the physical segment's Lcs.
    /// </summary>
    private static readonly LocalCoordinateSystem Global = new()
    {
        Origin = Point3D.Zero, XAxis = new Vector3D(1, 0, 0), YAxis = new Vector3D(0, 1, 0), ZAxis = new Vector3D(0, 0, 1),
    };

    /// <summary>
    /// A check model over the geometric model of the geometric slice's tests and its two sources: an analytical model
    /// of one member on one element with results and a load combination, and a physical model of one member on a
    /// plate cross-section.
    /// </summary>
    private static CheckModel Model()
    {
        // The physical source holds this material in SteelMaterials, and the plate component uses
        // it as its material. The test reads its name, S235, back through the plate at the end.
        var steel = new MaterialSteelEN { Name = "S235", OriginalId = 1, Fy = 235e6, Fu = 360e6, E = 210e9, Poisson = 0.3 };
        // The plate outline starts at (0, 0) and runs straight to (0.2, 0). It then arcs through
        // (0.21, 0.005) to (0.2, 0.01), so the round trip has to carry both segment kinds of a
        // polyline. The arc's middle point is asserted after loading.
        var plate = new CrossSectionComponent
        {
            Name = "PL200x10",
            Components = EntityList.Create(new CssComponent
            {
                Material = steel,
                Geometry = new Region2D
                {
                    Outline = new PolyLine2D
                    {
                        StartPoint = new Point2D(0, 0),
                        Segments = [new LineSegment2D { EndPoint = new Point2D(0.2, 0) }, new ArcSegment2D { Point = new Point2D(0.21, 0.005), EndPoint = new Point2D(0.2, 0.01) }],
                    },
                },
            }),
        };
        // Each source aggregates its own cross-sections and materials.
        var analyticalSteel = steel with { Id = Guid.NewGuid() };
        // The analytical cross-section points at the copied material, so it matches the entry in
        // the analytical Materials dictionary and not the physical one.
        var section = new SingleMaterialCrossSection { Name = "RHS", Material = analyticalSteel };
        var start = new Node { Name = "N1", Position = Point3D.Zero };
        var end = new Node { Name = "N2", Position = new Point3D(0, 0, 3) };
        // This load case is referenced from three places: the element results' Loadings, the
        // LoadCases dictionary and the combination item.
        var loadCase = new LoadCase { Name = "LC1", LoadsInPoint = [], LoadsOnSurface = [] };
        // The element runs from N1 at z = 0 to N2 at z = 3. Its results hold SectionCount 2 with
        // positions 0 and 3 and one InternalForces value for each position. The second value's N
        // of -118e3 is read back later together with the end node's name.
        var element = new LineElement
        {
            Name = "E1",
            LocalCoordinateSystem = Global,
            StartNode = start,
            EndNode = end,
            ResultsOnElement = new ResultsOnElement
            {
                Loadings = EntityList.Create<Loading>(loadCase),
                SectionCount = 2,
                PositionsOnElement = [0, 3],
                Values = [new InternalForces { N = -120e3f, My = 15e3f }, new InternalForces { N = -118e3f }],
            },
        };
        // The member M1 holds the same element instance that is stored under key 1 of Elements1D.
        // Unused collections are given as Empty rather than left unset.
        var analytical = new SourceModelAnalytical
        {
            Nodes = EntityDictionary.Create(new KeyValuePair<int, Node>(1, start), new KeyValuePair<int, Node>(2, end)),
            Materials = EntityDictionary.Create<int, MaterialBase>(1, analyticalSteel),
            CrossSections = EntityDictionary.Create<int, CrossSection>(1, section),
            Elements1D = EntityDictionary.Create<int, Element1D>(1, element),
            Members1D = EntityDictionary.Create(1, new Member1D { Name = "M1", Elements = EntityList.Create<Element1D>(element), CrossSection = section, EccentricityBegin = new Vector3D(0, 0.05, 0) }),
            Elements2D = EntityDictionary<int, Element2D>.Empty,
            Members2D = EntityDictionary<int, Member2D>.Empty,
            LoadGroups = EntityDictionary<int, LoadGroup>.Empty,
            LoadCases = EntityDictionary.Create(1, loadCase),
            LoadCombinations = EntityDictionary.Create(1, new LoadCombination { Name = "CO1", Items = EntityList.Create(new LoadCombiItem { LoadCase = loadCase, Coeff = 1.35 }) }),
        };
        // The physical segment spans the same 3-unit length as the analytical element, from the
        // origin to (0, 0, 3). It uses the plate at both ends and has zero eccentricities.
        var segment = new PhysicalSegment
        {
            StartCrossSection = plate, EndCrossSection = plate, Lcs = Global,
            Segment = new LineSegment3D { StartPoint = Point3D.Zero, EndPoint = new Point3D(0, 0, 3) },
            EccentricityBegin = new Vector3D(0, 0, 0), EccentricityEnd = new Vector3D(0, 0, 0),
        };
        // NextSourceId is 2, one past the SourceId of 1 held by the only physical member.
        var physical = new SourceModelPhysical
        {
            SourceApp = "Test",
            NextSourceId = 2,
            Members = EntityDictionary.Create(1, new PhysicalMember { SourceId = 1, Name = "M1", MemberSegments = EntityList.Create(segment) }),
            ManufacturingComponents = EntityDictionary<Guid, Entity>.Empty,
            CrossSections = EntityDictionary.Create<int, CrossSection>(1, plate),
            SteelMaterials = EntityDictionary.Create<int, MaterialBase>(1, steel),
            ConcreteMaterials = EntityDictionary<int, MaterialBase>.Empty,
            ReinforcementMaterials = EntityDictionary<int, MaterialBase>.Empty,
            WeldingMaterials = EntityDictionary<int, MaterialBase>.Empty,
            BoltGrades = EntityDictionary<int, MaterialBase>.Empty,
            HeadedStudGrades = EntityDictionary<int, MaterialBase>.Empty,
            BoltAssemblies = EntityDictionary<int, BoltAssemblyBase>.Empty,
            Pins = EntityDictionary<int, PinBase>.Empty,
            ConnectionPoints = EntityDictionary<int, SourceConnectionPoint>.Empty,
        };
        // The check model ties both sources to the geometric model. The Alignment values set here
        // are compared whole with the loaded alignment.
        return new CheckModel
        {
            AnalyticalSource = analytical,
            PhysicalSource = physical,
            CheckGeometry = Part094GeometricSerializationTests.Model(),
            ConnectionChecks = EntityDictionary<PrideZa.DataModel.Geometric.Entities.Connection, ConnectionCheck>.Empty,
            ResultClasses = [],
            CustomConversionApplications = [],
            Alignment = new ModelAlignmentSettings { TranslationX = 10, RotationZ = 0.5 },
        };
    }

    /// <summary>
    /// Entities are sorted by Id, so the saved text does not depend on the order in which a
    /// repository enumerates them.
    /// </summary>
    private static string Saved(ModelSerializer serializer, IEnumerable<Entity> entities) => serializer.Save(entities.OrderBy(entity => entity.Id));

    [Fact]
    public void Model_holding_entities_of_every_slice_saves_and_loads_back_equal()
    {
        var model = Model();
        var serializer = new ModelSerializer(SerializedModel.Slices());
        // These are the entities the repository of a root over the model yields; their count is
        // the baseline for the loaded repository.
        var original = new DataModelRoot([model]).GetRepository().GetAll().ToList();

        string saved = Saved(serializer, original);
        var loaded = new DataModelRoot(serializer.Load(saved)).GetRepository();

        // Every entity is read back with every member it was saved with.
        Assert.Equal(original.Count, loaded.GetAll().Count());
        // Saving the loaded entities again must give the identical text, so a member that was
        // dropped or changed on load would fail here.
        Assert.Equal(saved, Saved(serializer, loaded.GetAll()));
        // The references resolve across the slices.
        var read = loaded.GetById<CheckModel>(model.Id)!;
        Assert.Equal(model.Alignment, read.Alignment);
        // Members1D[1] is the dictionary entry keyed 1, not a list index. Its first element must
        // come back with the end node and results it was saved with.
        var element = read.AnalyticalSource!.Members1D[1].Elements[0];
        Assert.Equal(("N2", -118e3f), (element.EndNode.Name, element.ResultsOnElement!.Values[1].N));
        // The start cross-section is read back as the concrete CrossSectionComponent. The cast
        // would throw if the type were lost.
        var plate = (CrossSectionComponent)read.PhysicalSource!.Members[1].MemberSegments[0].StartCrossSection!;
        Assert.Equal(("S235", new Point2D(0.21, 0.005)), (plate.Components[0].Material!.Name, ((ArcSegment2D)plate.Components[0].Geometry.Outline.Segments[1]).Point));
        // The first operation of the first connection's design is expected to be a cut. Its member
        // target must carry the same Id as the original connection's member at index 1.
        var cut = (CutOperation)read.CheckGeometry!.Connections[0].Design!.Operations[0].Operation!;
        Assert.Equal(model.CheckGeometry!.Connections[0].Members[1].Id, ((MemberTarget)cut.Member!).Member!.Id);
        Assert.Equal(0.004, cut.WebsWeld!.Size);
    }
}
