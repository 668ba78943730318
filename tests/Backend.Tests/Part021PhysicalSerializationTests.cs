/*
 * Builds one physical source model in memory, saves it with a serializer made of four slices,
 * loads the text back and checks that the loaded repository writes the same text and holds the
 * same values. Model supplies the data. Saved turns a repository into text with its entities
 * ordered by Id, and Load followed by a new DataModelRoot turns text back into a repository.
 * Edited parses the saved text and changes one document, so the other tests can load data written
 * at an older version, of an unknown type or without a name, and check how the loader answers.
 */
using System.Text.Json.Nodes;
using PrideZa.DataModel;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Common.Enums;
using PrideZa.DataModel.Common.Geometry2D;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Serialization;
using PrideZa.DataModel.Serialization.Slices;
using PrideZa.DataModel.Source.CrossSections;
using PrideZa.DataModel.Source.Materials;
using PrideZa.DataModel.Source.Materials.BoltGrade;
using PrideZa.DataModel.Source.Materials.Steel;
using PrideZa.DataModel.Source.Materials.Welding;
using PrideZa.DataModel.Source.Physical;
using PrideZa.DataModel.Source.Physical.Entities;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;
using Xunit;

namespace Backend.Tests;

public class Part021PhysicalSerializationTests
{
    /// <summary>
    /// One coordinate system instance at the origin with the global axes, shared by every member
    /// segment, the plate and the bolt grid.
    /// </summary>
    private static readonly LocalCoordinateSystem Global = new()
    {
        Origin = Point3D.Zero,
        XAxis = new Vector3D(1, 0, 0),
        YAxis = new Vector3D(0, 1, 0),
        ZAxis = new Vector3D(0, 0, 1),
    };

    /// <summary>
    /// Every test builds its serializer here, so saving and loading always go through the same four
    /// slices.
    /// </summary>
    private static ModelSerializer Serializer() => new(
    [
        new CommonSerializationSlice(),
        new SourcePhysicalSerializationSlice(),
        new SourceCrossSectionsSerializationSlice(),
        new SourceMaterialsSerializationSlice(),
    ]);

    /// <summary>
    /// A straight segment along the global x axis from x = from to x = to, with the same
    /// cross-section at both ends; the ends differ only in eccentricity, zero at the start and 0.1
    /// along z at the end.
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

    /// <summary>
    /// A physical source model: a column and a beam with segments, an end plate cut by the column, a bolt grid with
    /// its assembly and grade, a weld with a line and intermittent settings, a cut by a work plane, and the source
    /// materials they refer to.
    /// </summary>
    private static SourceModelPhysical Model()
    {
        // Collects the three materials under keys equal to their OriginalId; the model later takes
        // each of its material dictionaries from here, including those for concrete, reinforcement
        // and headed studs, to which nothing is added.
        var materials = new PhysicalMaterialDictionaries();
        // This one steel object is referenced by both the cross-section and the plate, which lets
        // the loaded plate's material be compared with the loaded steel entry.
        var steel = new MaterialSteelEN { Name = "S355", OriginalId = 1, Fy = 355e6, Fu = 490e6, E = 210e9, Poisson = 0.3 };
        var grade = new BoltGradeENMaterialByName { Name = "8.8", OriginalId = 2 };
        var filler = new WeldingENMaterialByName { Name = "E42", OriginalId = 3 };
        materials.Add(1, steel);
        materials.Add(2, grade);
        materials.Add(3, filler);

        // The same cross-section object serves all three segments and is also stored in the
        // model's CrossSections under key 1.
        var css = new SingleMaterialCrossSection { Name = "HEB200", Material = steel };
        var column = new Member { SourceId = 10, Name = "C1", ConnectedMemberType = ConnectedElementRole.Main, MemberSegments = EntityList.Create(Segment(css, 0, 3)) };
        // Two segments, 0 to 2 and 2 to 5 along x; the round trip test reads X = 5 from the end of
        // the second one, and the source token, mirror flag and rotation are covered by the text
        // comparison.
        var beam = new Member
        {
            SourceId = 11,
            SourceIdToken = "beam-11",
            Name = "B1",
            MirrorY = true,
            RotationLcs = 0.5,
            MemberSegments = EntityList.Create(Segment(css, 0, 2), Segment(css, 2, 5)),
        };
        // The outline starts at (0, 0), runs as a line to (0.3, 0) and then as an arc through
        // (0.35, 0.1) ending at (0.3, 0.2); the arc's middle point is compared after loading.
        var plate = new Plate
        {
            SourceId = 12,
            OriginalModelId = "plate-12",
            Name = "P1",
            Thickness = 0.02,
            LCS = Global,
            Geometry = new Region2D
            {
                Outline = new PolyLine2D
                {
                    StartPoint = new Point2D(0, 0),
                    Segments = [new LineSegment2D { EndPoint = new Point2D(0.3, 0) }, new ArcSegment2D { Point = new Point2D(0.35, 0.1), EndPoint = new Point2D(0.3, 0.2) }],
                },
            },
            ConnectedPlateType = ConnectedElementRole.Main,
            Material = steel,
        };
        // This assembly points at the grade and is reached both from the grid and from the model's
        // BoltAssemblies under key 1.
        var bolt = new BoltAssembly { Name = "M16", Diameter = 0.016, Borehole = 0.018, HeadHeight = 0.01, WasherAtHead = true, BoltGrade = grade };
        // Connected parts are listed plate first, then beam, and the loaded grid must give their
        // ids back in that order.
        var grid = new BoltGrid
        {
            SourceId = 13,
            Name = "BG1",
            LCS = Global,
            Positions = [new Point3D(0.05, 0, 0), new Point3D(0.15, 0, 0)],
            Length = 0.04,
            ShearInThread = true,
            BoltInteraction = BoltShearType.BoltShearPlaneSlip,
            BoltAssembly = bolt,
            ConnectedParts = EntityList.Create<Entity>(plate, beam),
        };
        // Lines, EdgePartIndex, SourceTypeName and Intermittent are the members the version 1 test
        // strips from the weld's document.
        var weld = new Weld
        {
            SourceId = 14,
            Name = "W1",
            Thickness = 0.005,
            Material = filler,
            Start = new Point3D(0, 0, 0),
            End = new Point3D(0.3, 0, 0),
            ConnectedParts = EntityList.Create<Entity>(plate, beam),
            Lines = [new WeldLine { Start = new Point3D(0, 0, 0), End = new Point3D(0.3, 0, 0), SideNormal = new Vector3D(0, 0, 1) }],
            EdgePartIndex = 2,
            SourceTypeName = "Fillet weld",
            Intermittent = new WeldIntermittent { Pattern = WeldIntermittentPattern.Staggered, Length = 0.05, Pitch = 0.15 },
        };
        // The weld is put in no dictionary of the model; it is reached only through this cut.
        var cutByMember = new CutByMember { SourceId = 15, Name = "cut-1", ModifiedObject = beam, CuttingObject = column, CutPart = CutPart.End, Weld = weld };
        // The work plane is likewise stored only inside this cut.
        var cutByPlane = new CutByWorkPlane
        {
            SourceId = 16,
            Name = "cut-2",
            ModifiedObject = column,
            Direction = CutOrientation.WorkPlane,
            Offset = 0.01,
            CuttingObject = new WorkPlane { Name = "WP", PlanePoint = new Point3D(0, 0, 3), NormalVector = new Vector3D(0, 0, 1) },
        };
        // NextSourceId is 17, one above the highest SourceId (16) used in this model.
        // BoltAssemblies holds a second assembly of another type, so loading must keep each
        // entry's concrete type; pins and connection points are left empty.
        return new SourceModelPhysical
        {
            SourceApp = "TeklaStructures",
            SourceProjectId = "model.db1",
            NextSourceId = 17,
            IsDerivedFromAnalytical = true,
            Members = new Dictionary<int, Member> { [10] = column, [11] = beam }.ToEntityDictionary(),
            ManufacturingComponents = new Dictionary<Guid, Entity>
            {
                [plate.Id] = plate, [grid.Id] = grid, [cutByMember.Id] = cutByMember, [cutByPlane.Id] = cutByPlane,
            }.ToEntityDictionary(),
            CrossSections = new Dictionary<int, CrossSection> { [1] = css }.ToEntityDictionary(),
            SteelMaterials = materials.SteelMaterials,
            ConcreteMaterials = materials.ConcreteMaterials,
            ReinforcementMaterials = materials.ReinforcementMaterials,
            WeldingMaterials = materials.WeldingMaterials,
            BoltGrades = materials.BoltGrades,
            HeadedStudGrades = materials.HeadedStudGrades,
            BoltAssemblies = new Dictionary<int, BoltAssemblyBase> { [1] = bolt, [2] = new BoltAssemblyENByName { Name = "M20 8.8" } }.ToEntityDictionary(),
            Pins = EntityDictionary<int, PinBase>.Empty,
            ConnectionPoints = EntityDictionary<int, SourceConnectionPoint>.Empty,
        };
    }

    /// <summary>
    /// Entities are ordered by Id before capture, so two repositories holding the same entities
    /// give the same text whatever order GetAll returns them in.
    /// </summary>
    private static string Saved(ModelSerializer serializer, IRepository repository) =>
        serializer.Write(serializer.Capture(repository.GetAll().OrderBy(entity => entity.Id)));

    [Fact]
    public void Physical_source_model_round_trips_to_an_equal_model()
    {
        var model = Model();
        var serializer = Serializer();
        var original = new DataModelRoot([model]).GetRepository();

        string saved = Saved(serializer, original);
        // Load yields the roots, which are wrapped in a new DataModelRoot so the loaded data is
        // queried through a repository just like the original.
        var loaded = new DataModelRoot(serializer.Load(saved)).GetRepository();

        // Every entity is read back with every member it was saved with.
        Assert.Equal(original.GetAll().Count(), loaded.GetAll().Count());
        // Writing the loaded repository again must give the saved text character for character, so
        // a member dropped or changed on load shows up here even where no assert below names it.
        Assert.Equal(saved, Saved(serializer, loaded));

        // Looking the model up by the original Id checks that ids survive the round trip.
        var read = loaded.GetById<SourceModelPhysical>(model.Id)!;
        Assert.Equal(("TeklaStructures", "model.db1", 17, true), (read.SourceApp, read.SourceProjectId, read.NextSourceId, read.IsDerivedFromAnalytical));
        var beam = read.Members[11];
        // Compares the loaded beam with the one built in Model by value, not by reference.
        Assert.Equal(model.Members[11], beam);
        Assert.Equal(5, beam.MemberSegments[1].Segment.EndPoint.X);
        Assert.Equal("HEB200", beam.MemberSegments[1].EndCrossSection!.Name);
        var steel = Assert.IsType<MaterialSteelEN>(read.SteelMaterials[1]);
        Assert.Equal(model.SteelMaterials[1], steel);

        // Single also checks that exactly one plate is among the manufacturing components.
        var plate = read.ManufacturingComponents.Values.OfType<Plate>().Single();
        Assert.Equal(new Point2D(0.35, 0.1), Assert.IsType<ArcSegment2D>(plate.Geometry.Outline.Segments[1]).Point);
        Assert.Equal(steel, plate.Material);

        var grid = read.ManufacturingComponents.Values.OfType<BoltGrid>().Single();
        var bolt = Assert.IsType<BoltAssembly>(grid.BoltAssembly);
        Assert.Equal(("M16", 0.016, true, "8.8"), (bolt.Name, bolt.Diameter, bolt.WasherAtHead, bolt.BoltGrade!.Name));
        Assert.Equal(new[] { new Point3D(0.05, 0, 0), new Point3D(0.15, 0, 0) }, grid.Positions);
        Assert.Equal(new[] { plate.Id, beam.Id }, grid.ConnectedParts.Select(part => part.Id));
        Assert.IsType<BoltAssemblyENByName>(read.BoltAssemblies[2]);

        var cut = read.ManufacturingComponents.Values.OfType<CutByMember>().Single();
        // The cut's modified and cutting objects must resolve to the loaded beam and column by id.
        Assert.Equal((beam.Id, read.Members[10].Id, CutPart.End), (cut.ModifiedObject!.Id, cut.CuttingObject.Id, cut.CutPart));
        var weld = cut.Weld!;
        Assert.Equal(("E42", 2, "Fillet weld"), (weld.Material!.Name, weld.EdgePartIndex, weld.SourceTypeName));
        Assert.Equal(new Vector3D(0, 0, 1), Assert.Single(weld.Lines).SideNormal);
        Assert.Equal(new WeldIntermittent { Pattern = WeldIntermittentPattern.Staggered, Length = 0.05, Pitch = 0.15 }, weld.Intermittent);
        var plane = read.ManufacturingComponents.Values.OfType<CutByWorkPlane>().Single().CuttingObject;
        Assert.Equal(("WP", new Vector3D(0, 0, 1)), (plane.Name, plane.NormalVector));
    }

    /// <summary>The saved model as a JSON tree, with <paramref name="edit"/> applied to the first document of <paramref name="typeId"/>.</summary>
    private static string Edited(string typeId, Action<JsonObject> edit)
    {
        var serializer = Serializer();
        var tree = JsonNode.Parse(Saved(serializer, new DataModelRoot([Model()]).GetRepository()))!;
        // The document chosen is the first whose "$type" equals typeId; the JsonObject handed to
        // edit belongs to the tree, so its changes appear in the returned text. If no document has
        // that type, First throws.
        edit(tree["documents"]!.AsArray().Select(document => document!.AsObject()).First(document => (string)document["$type"]! == typeId));
        return tree.ToJsonString();
    }

    [Fact]
    public void Model_and_weld_written_at_version_1_are_migrated_on_load()
    {
        // Turns the model document into its version 1 form: version number 1 and no
        // IsDerivedFromAnalytical member.
        string model = Edited("source-model-physical", document =>
        {
            document["$version"] = 1;
            document.Remove("IsDerivedFromAnalytical");
        });
        // Edited changes only one document, so the text is parsed again to turn the weld document
        // into version 1 as well.
        var modelV1 = JsonNode.Parse(model)!;
        var weld = modelV1["documents"]!.AsArray().Select(document => document!.AsObject()).First(document => (string)document["$type"]! == "weld");
        weld["$version"] = 1;
        // Removes each member a version 1 weld did not have.
        foreach (string added in new[] { "Lines", "EdgePartIndex", "SourceTypeName", "Intermittent" })
        {
            weld.Remove(added);
        }

        var loaded = new DataModelRoot(Serializer().Load(modelV1.ToJsonString())).GetRepository();

        // Version 1 knew no derivation from the analytical model, no weld lines and no edge part.
        Assert.False(Assert.Single(loaded.GetAll<SourceModelPhysical>()).IsDerivedFromAnalytical);
        var readWeld = Assert.Single(loaded.GetAll<Weld>());
        Assert.Equal((0, -1, "W1", "E42"), (readWeld.Lines.Count, readWeld.EdgePartIndex, readWeld.Name, readWeld.Material!.Name));
        Assert.Null(readWeld.Intermittent);
    }

    /// <summary>
    /// Each row breaks one document a different way: the weld's type id is replaced by one no slice
    /// knows, the bolt grid claims version 2, above its current version, and the plate's Name is
    /// set to JSON null; each must make Load throw with the given cause.
    /// </summary>
    [Theory]
    [InlineData("weld", "$type", "source-weld-v9", DtoFormatCause.UnknownTypeId)]
    [InlineData("source-bolt-grid", "$version", 2, DtoFormatCause.VersionAboveCurrent)]
    [InlineData("source-plate", "Name", null, DtoFormatCause.Malformed)]
    public void Data_of_an_unknown_type_a_newer_version_or_without_a_name_is_refused(string typeId, string member, object? value, DtoFormatCause cause)
    {
        // JsonValue.Create(null) returns null, so the third row writes a JSON null into Name
        // rather than removing the member.
        string json = Edited(typeId, document => document[member] = JsonValue.Create(value));

        var refused = Assert.Throws<DtoFormatException>(() => Serializer().Load(json));
        Assert.Equal(cause, refused.Cause);
    }
}
