/*
 * Checks that a model serializer built from three slices writes cross-section, shape and material
 * documents to JSON and reads them back as equal entities. It also checks that an older document
 * version is migrated on load, and that a newer version or an unknown type id is refused with a
 * DtoFormatException whose Cause says which. Each test saves the entities of one DataModelRoot,
 * then loads the text into a new DataModelRoot and looks entities up by Id.
 */
using System.Text.Json.Nodes;
using PrideZa.DataModel;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.CrossSections.Shapes.SteelRolled;
using PrideZa.DataModel.Materials.Steel;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Serialization;
using PrideZa.DataModel.Serialization.Slices;
using Xunit;

namespace Backend.Tests;

public class Part122CrossSectionSerializationTests
{
    /// <summary>
    /// One shared steel instance is referenced by every section and part. It is also saved as its
    /// own entity, so the loaded sections can find their material.
    /// </summary>
    private static readonly MaterialSteelHKG Steel = new() { Name = "S355", Fy = 355e6, Fu = 490e6, E = 210e9, Poisson = 0.3, GammaOVfy = 1.1 };

    /// <summary>
    /// Builds a serializer with slices for cross sections, their shapes and materials: the three
    /// kinds of entity the tests save.
    /// </summary>
    private static ModelSerializer Serializer() =>
        new([new CrossSectionsSerializationSlice(), new CrossSectionsShapesSerializationSlice(), new MaterialsSerializationSlice()]);

    /// <summary>
    /// Sets every optional member (rotation, name length scale, enforced characteristics) to a
    /// non-default value. A round trip that dropped any of them would fail the equality checks.
    /// </summary>
    private static SingleComponentCrossSection Ipe300() => new()
    {
        UserName = "IPE300",
        Shape = new SteelRolledI { Width = 0.15, Height = 0.3, FlangeThickness = 0.0107, WebThickness = 0.0071, WebFlangeRadius = 0.015 },
        Material = Steel,
        CrossSectionRotation = 0.5,
        DefaultNameLengthScale = 1000,
        EnforcedCharacteristics = new CrossSectionCharacteristics { A = 5.38e-3, Iy = 8.36e-5, It = 2.01e-7, X0 = 0.075 },
    };

    [Fact]
    public void Model_of_single_and_multi_component_cross_sections_round_trips()
    {
        var single = Ipe300();
        // Only part 2 is mirrored, and each part points to the id after its own, so the two parts
        // differ in more than their shape and offset.
        CrossSectionPart Part(int id, Shape shape, double offsetZ) =>
            new() { PartId = id, Name = $"P{id}", Shape = shape, Material = Steel, OffsetZ = offsetZ, MirrorY = id == 2, NextComponentID = id + 1 };
        var parts = new[] { Part(1, new ConcreteRectangle { Width = 1.2, Height = 0.2 }, 0.35), Part(2, new SteelRolledChannel { Height = 0.3, Width = 0.1, WebThickness = 0.007, FlangeThickness = 0.011 }, 0) };
        var multi = new MultiComponentCrossSection
        {
            UserName = "Composite",
            Parts = EntityList.Create(parts),
            StressPoints = [new() { Id = 1, PartId = 2, OffsetZ = -0.15, PointType = CrossSectionStressPointType.Section, UserDefined = true, Index = 4 }],
        };
        var serializer = Serializer();

        // The steel is passed along with the two sections so that the saved text holds the
        // material the sections reference.
        string saved = serializer.Save(new DataModelRoot([Steel, single, multi]).GetRepository().GetAll());
        var loaded = new DataModelRoot(serializer.Load(saved)).GetRepository();

        var readSingle = loaded.GetById<SingleComponentCrossSection>(single.Id)!;
        Assert.Equal(single, readSingle);
        // Beside the whole-record check, the nested shape and enforced characteristics are
        // compared on their own.
        Assert.Equal((single.Shape, single.EnforcedCharacteristics), (readSingle.Shape, readSingle.EnforcedCharacteristics));
        // The loaded material is a separate object, so it is matched by name only.
        Assert.Equal(Steel.Name, readSingle.Material.Name);
        var readMulti = loaded.GetById<MultiComponentCrossSection>(multi.Id)!;
        // The stress points are a list of values, held by reference in the record's own equality.
        Assert.Equal(multi.StressPoints, readMulti.StressPoints);
        // Puts the original stress point list into the loaded record so that record equality
        // covers every other member. The list itself is compared element by element just above.
        Assert.Equal(multi, readMulti with { StressPoints = multi.StressPoints });
        // The identity Select turns the entity list into a plain sequence, so the parts are
        // compared one by one.
        Assert.Equal(parts, readMulti.Parts.Select(part => part));
        Assert.Equal(parts.Select(part => part.Shape), readMulti.Parts.Select(part => part.Shape));
    }

    [Fact]
    public void Single_component_cross_section_saved_at_version_1_is_migrated_on_load()
    {
        var single = Ipe300();
        var serializer = Serializer();
        // The saved JSON is parsed into a node tree so one document can be edited before it is
        // loaded again.
        JsonNode saved = JsonNode.Parse(serializer.Save(new DataModelRoot([Steel, single]).GetRepository().GetAll()))!;
        // Version 1 had no DefaultNameLengthScale.
        var document = saved["documents"]!.AsArray().Single(d => (string?)d!["$type"] == "single-component-cross-section")!.AsObject();
        // Marking the document as version 1 and removing the field makes it look like an old save,
        // which the loader must migrate.
        document["$version"] = 1;
        document.Remove("DefaultNameLengthScale");

        var loaded = new DataModelRoot(serializer.Load(saved.ToJsonString())).GetRepository().GetById<SingleComponentCrossSection>(single.Id)!;

        // After migration only DefaultNameLengthScale differs from the saved section: it is null,
        // and every other member is kept.
        Assert.Equal(single with { DefaultNameLengthScale = null }, loaded);
    }

    [Theory]
    [InlineData("single-component-cross-section", 3, DtoFormatCause.VersionAboveCurrent)]
    [InlineData("concrete-hexagon", 1, DtoFormatCause.UnknownTypeId)]
    public void Document_of_a_newer_version_or_an_unknown_type_id_is_refused(string typeId, int version, DtoFormatCause cause)
    {
        // A minimal document with only a type, a version and an Id. The $$ raw string keeps single
        // braces as literal JSON and uses double braces for interpolation.
        string json = $$"""{ "documents": [ { "$type": "{{typeId}}", "$version": {{version}}, "Id": "{{Guid.NewGuid()}}" } ] }""";

        // The refusal's Cause must tell the version case apart from the unknown type case.
        Assert.Equal(cause, Assert.Throws<DtoFormatException>(() => Serializer().Load(json)).Cause);
    }
}
