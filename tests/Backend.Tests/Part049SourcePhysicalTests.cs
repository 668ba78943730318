/*
 * Exercises the physical source data model. A member, plate, bolt grid and weld are saved through
 * the repository inside a transaction, and the test checks what it reads back by id, including
 * links to materials, bolt assemblies and connected parts. Other tests pin down how
 * PhysicalMaterialDictionaries.Add sorts materials into one dictionary per kind: it refuses a kind
 * it has no dictionary for, and it allows a key to repeat only across kinds. The last tests check
 * how CutBase.CuttingObjectOf reads the cutter from each cut type, and that optional references
 * left unset come back as null after saving.
 */
using PrideZa.DataModel;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Enums;
using PrideZa.DataModel.Common.Geometry2D;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Source.CrossSections;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.BoltGrade;
using PrideZa.DataModel.Source.Materials.Concrete;
using PrideZa.DataModel.Source.Materials.HeadedStudGrade;
using PrideZa.DataModel.Source.Materials.PrestressSteel;
using PrideZa.DataModel.Source.Materials.Reinforcement;
using PrideZa.DataModel.Source.Materials.Steel;
using PrideZa.DataModel.Source.Materials.Welding;
using PrideZa.DataModel.Source.Physical;
using PrideZa.DataModel.Source.Physical.Entities;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;
using Xunit;

namespace Backend.Tests;

public class Part049SourcePhysicalTests
{
    /// <summary>
    /// Origin with the global axes, used as the LCS of every positioned entity here.
    /// </summary>
    private static readonly LocalCoordinateSystem Global = new()
    {
        Origin = Point3D.Zero,
        XAxis = new Vector3D(1, 0, 0),
        YAxis = new Vector3D(0, 1, 0),
        ZAxis = new Vector3D(0, 0, 1),
    };

    /// <summary>
    /// Both ends share one cross section. The eccentricity is zero at the start and 0.1 along z at
    /// the end.
    /// </summary>
    private static MemberSegment Segment(CrossSection css, double from, double to) => new()
    {
        StartCrossSection = css,
        EndCrossSection = css,
        Lcs = Global,
        Segment = new LineSegment3D { StartPoint = new Point3D(from, 0, 0), EndPoint = new Point3D(to, 0, 0) },
        InsertionPoint = InsertionPoints.CenterMiddle,
        EccentricityBegin = new Vector3D(0, 0, 0),
        EccentricityEnd = new Vector3D(0, 0, 0.1),
    };

    [Fact]
    public async Task Physical_source_model_with_a_member_a_plate_a_bolt_grid_and_a_weld_reads_back()
    {
        var root = new DataModelRoot();
        var repository = root.GetRepository();

        // The materials are added under ids 1 to 3, matching their OriginalId values. The model's
        // material dictionaries are taken from this object.
        var materials = new PhysicalMaterialDictionaries();
        var steel = new SteelENMaterialByName { Name = "S355", OriginalId = 1 };
        var grade = new BoltGradeENMaterialByName { Name = "8.8", OriginalId = 2 };
        var filler = new WeldingENMaterialByName { Name = "E42", OriginalId = 3 };
        materials.Add(1, steel);
        materials.Add(2, grade);
        materials.Add(3, filler);

        var css = new SingleMaterialCrossSection { Name = "HEB200", Material = steel };
        // Two segments, 0 to 2 and 2 to 5, so reading back segment [1] gives an end point of x =
        // 5.
        var member = new Member
        {
            SourceId = 10,
            Name = "B1",
            ConnectedMemberType = ConnectedElementRole.Main,
            MemberSegments = EntityList.Create(Segment(css, 0, 2), Segment(css, 2, 5)),
        };
        var plate = new Plate
        {
            SourceId = 11,
            OriginalModelId = "plate-11",
            Name = "P1",
            Thickness = 0.02,
            LCS = Global,
            Geometry = new Region2D { Outline = new PolyLine2D { StartPoint = new Point2D(0, 0), Segments = [new LineSegment2D { EndPoint = new Point2D(0.3, 0) }] } },
            Material = steel,
        };
        var bolt = new BoltAssembly { Name = "M16", Diameter = 0.016, Borehole = 0.018, BoltGrade = grade };
        // Parts are listed plate first, then member. The read-back assert requires the same order.
        var grid = new BoltGrid
        {
            SourceId = 12,
            Name = "BG1",
            LCS = Global,
            Positions = [new Point3D(0.05, 0, 0), new Point3D(0.15, 0, 0)],
            Length = 0.04,
            BoltInteraction = BoltShearType.BoltShearPlaneSlip,
            BoltAssembly = bolt,
            ConnectedParts = EntityList.Create<Entity>(plate, member),
        };
        var weld = new Weld
        {
            SourceId = 13,
            Name = "W1",
            Thickness = 0.005,
            Material = filler,
            ConnectedParts = EntityList.Create<Entity>(plate, member),
            Lines = [new WeldLine { Start = new Point3D(0, 0, 0), End = new Point3D(0.3, 0, 0) }],
            Intermittent = new WeldIntermittent { Pattern = WeldIntermittentPattern.Staggered, Length = 0.05, Pitch = 0.15 },
        };
        // Pins and connection points are given as empty dictionaries. The plate, grid and weld
        // share one dictionary keyed by their own Ids.
        var model = new SourceModelPhysical
        {
            SourceApp = "TeklaStructures",
            Members = new Dictionary<int, Member> { [10] = member }.ToEntityDictionary(),
            ManufacturingComponents = new Dictionary<Guid, Entity> { [plate.Id] = plate, [grid.Id] = grid, [weld.Id] = weld }.ToEntityDictionary(),
            CrossSections = new Dictionary<int, CrossSection> { [1] = css }.ToEntityDictionary(),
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

        // The whole model is written in one transaction before anything is read back.
        await root.ExecuteInTransactionAsync(() => repository.Update(model));

        var read = repository.GetById<SourceModelPhysical>(model.Id)!;
        Assert.Equal("TeklaStructures", read.SourceApp);
        var readMember = read.Members[10];
        Assert.Equal(("B1", ConnectedElementRole.Main), (readMember.Name, readMember.ConnectedMemberType));
        Assert.Equal(2, readMember.MemberSegments.Count);
        Assert.Equal(5, readMember.MemberSegments[1].Segment.EndPoint.X);
        Assert.Equal("HEB200", readMember.MemberSegments[1].EndCrossSection!.Name);
        Assert.Equal("S355", read.SteelMaterials[1].Name);

        var readPlate = Assert.IsType<Plate>(read.ManufacturingComponents[plate.Id]);
        Assert.Equal(("P1", 0.02, "plate-11"), (readPlate.Name, readPlate.Thickness, readPlate.OriginalModelId));
        // The plate's material is checked by Id rather than by reference.
        Assert.Equal(steel.Id, readPlate.Material!.Id);

        var readGrid = Assert.IsType<BoltGrid>(read.ManufacturingComponents[grid.Id]);
        var readBolt = Assert.IsType<BoltAssembly>(readGrid.BoltAssembly);
        Assert.Equal("8.8", readBolt.BoltGrade!.Name);
        Assert.Equal(2, readGrid.Positions.Count);
        // Connected parts are compared by Id and in order.
        Assert.Equal(new[] { plate.Id, member.Id }, readGrid.ConnectedParts.Select(part => part.Id));

        var readWeld = Assert.IsType<Weld>(read.ManufacturingComponents[weld.Id]);
        Assert.Equal("E42", readWeld.Material!.Name);
        Assert.Equal(0.3, Assert.Single(readWeld.Lines).End.X);
        Assert.Equal(WeldIntermittentPattern.Staggered, readWeld.Intermittent!.Pattern);
        Assert.Equal(new[] { plate.Id, member.Id }, readWeld.ConnectedParts.Select(part => part.Id));
    }

    /// <summary>
    /// Each row pairs a material with the name of the one dictionary it must land in. Both steel
    /// types, by name and with Fy, go to SteelMaterials.
    /// </summary>
    public static TheoryData<MaterialBase, string> MaterialKinds => new()
    {
        { new SteelENMaterialByName { Name = "S235" }, nameof(PhysicalMaterialDictionaries.SteelMaterials) },
        { new MaterialSteelEN { Name = "S355", Fy = 355e6 }, nameof(PhysicalMaterialDictionaries.SteelMaterials) },
        { new ConcreteENMaterialByName { Name = "C30/37" }, nameof(PhysicalMaterialDictionaries.ConcreteMaterials) },
        { new MaterialReinforcementEN { Name = "B500B" }, nameof(PhysicalMaterialDictionaries.ReinforcementMaterials) },
        { new MaterialWeldingEN { Name = "E42" }, nameof(PhysicalMaterialDictionaries.WeldingMaterials) },
        { new BoltGradeENMaterialByName { Name = "10.9" }, nameof(PhysicalMaterialDictionaries.BoltGrades) },
        { new HeadedStudGradeENMaterialByName { Name = "SD1" }, nameof(PhysicalMaterialDictionaries.HeadedStudGrades) },
    };

    [Theory]
    [MemberData(nameof(MaterialKinds))]
    public void Material_is_sorted_into_the_dictionary_of_its_kind_only(MaterialBase material, string kind)
    {
        var dictionaries = new PhysicalMaterialDictionaries();

        Assert.True(dictionaries.Add(7, material));

        // Maps each dictionary's property name to the dictionary itself, so the string `kind` from
        // the row picks the expected dictionary.
        var all = new Dictionary<string, EntityDictionary<int, MaterialBase>>
        {
            [nameof(dictionaries.SteelMaterials)] = dictionaries.SteelMaterials,
            [nameof(dictionaries.ConcreteMaterials)] = dictionaries.ConcreteMaterials,
            [nameof(dictionaries.ReinforcementMaterials)] = dictionaries.ReinforcementMaterials,
            [nameof(dictionaries.WeldingMaterials)] = dictionaries.WeldingMaterials,
            [nameof(dictionaries.BoltGrades)] = dictionaries.BoltGrades,
            [nameof(dictionaries.HeadedStudGrades)] = dictionaries.HeadedStudGrades,
        };
        // The same instance must be stored under key 7.
        Assert.Same(material, all[kind][7]);
        // Every dictionary other than the expected one must stay empty.
        Assert.All(all.Where(pair => pair.Key != kind), pair => Assert.Empty(pair.Value));
    }

    [Fact]
    public void Material_of_no_kind_is_refused_and_a_key_repeats_only_across_kinds()
    {
        var dictionaries = new PhysicalMaterialDictionaries();

        // Prestress steel has no dictionary among the six, so Add returns false instead of
        // throwing.
        Assert.False(dictionaries.Add(1, new PrestressSteelENMaterialByName { Name = "Y1860" }));
        Assert.True(dictionaries.Add(1, new SteelENMaterialByName { Name = "S235" }));
        // Key 1 is already used by steel, but concrete has its own dictionary, so the key is
        // accepted again.
        Assert.True(dictionaries.Add(1, new ConcreteENMaterialByName { Name = "C25/30" }));
        // A second steel under key 1 throws ArgumentException, and the first entry, S235, is kept.
        Assert.Throws<ArgumentException>(() => dictionaries.Add(1, new MaterialSteelEN { Name = "S355" }));
        Assert.Equal("S235", dictionaries.SteelMaterials[1].Name);
    }

    [Fact]
    public void Cutting_object_is_taken_from_each_kind_of_cut()
    {
        var member = new Member { Name = "C1" };
        var plate = new Plate { Name = "P1" };
        var plane = new WorkPlane { Name = "WP", PlanePoint = Point3D.Zero, NormalVector = new Vector3D(1, 0, 0) };

        // Each cut type hands back its own CuttingObject, whether that is a member, a plate or a
        // work plane.
        Assert.Same(member, CutBase.CuttingObjectOf(new CutByMember { Name = "c1", CuttingObject = member }));
        Assert.Same(plate, CutBase.CuttingObjectOf(new CutByPlate { Name = "c2", CuttingObject = plate }));
        Assert.Same(plane, CutBase.CuttingObjectOf(new CutByWorkPlane { Name = "c3", CuttingObject = plane, Direction = CutOrientation.WorkPlane }));
        // Null input throws ArgumentNullException rather than returning null.
        Assert.Throws<ArgumentNullException>(() => CutBase.CuttingObjectOf(null!));
    }

    [Fact]
    public async Task Optional_references_left_unset_read_back_as_none()
    {
        var root = new DataModelRoot();
        var repository = root.GetRepository();
        // No material is set on the block, so it must read back null.
        var block = new SolidBlockParametric { Name = "Footing", LCS = Global, Width = 1, Height = 1, Depth = 0.6 };
        // The block is saved only through the anchor grid's reference and is never passed to
        // Update itself.
        var anchors = new AnchorGrid { Name = "AG1", LCS = Global, SolidBlock = block, ConnectedParts = EntityList<Entity>.Empty };
        var cut = new CutByWorkPlane { Name = "cut", CuttingObject = new WorkPlane { Name = "WP", PlanePoint = Point3D.Zero, NormalVector = new Vector3D(0, 0, 1) } };

        // Both entities are saved in a single transaction.
        await root.ExecuteInTransactionAsync(() =>
        {
            repository.Update(anchors);
            repository.Update(cut);
        });

        var readAnchors = repository.GetById<AnchorGrid>(anchors.Id)!;
        Assert.Null(readAnchors.AnchorAssembly);
        Assert.Null(readAnchors.SolidBlock!.Material);
        var readCut = repository.GetById<CutByWorkPlane>(cut.Id)!;
        // ModifiedObject was never set and reads back null, while the cutting work plane is read
        // back with its name.
        Assert.Null(readCut.ModifiedObject);
        Assert.Equal("WP", ((WorkPlane)CutBase.CuttingObjectOf(readCut)).Name);
    }
}
