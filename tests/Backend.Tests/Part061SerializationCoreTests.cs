/*
 * Tests the model serializer built from the materials slice. Its type registry maps a type id and
 * version to a DTO class and knows the current version of each type id. The tests check that the
 * registry refuses inconsistent tables, and that loading version 1 reinforcement data migrates it
 * to the current form. They also check that unknown type ids, newer versions and missing members
 * fail with a stated cause. Finally a steel material with its strength levels is saved and loaded
 * and compared with the original.
 */
using PrideZa.DataModel;
using PrideZa.DataModel.Materials.Reinforcement;
using PrideZa.DataModel.Materials.Steel;
using PrideZa.DataModel.Materials.Steel.MaterialStrength;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Serialization;
using PrideZa.DataModel.Serialization.Slices;
using Xunit;

namespace Backend.Tests;

public class Part061SerializationCoreTests
{
    /// <summary>
    /// Stubs that only supply a type id and version, enough for the registry to accept or refuse a
    /// table.
    /// </summary>
    private sealed class NodeDto_v1 : EntityDto
    {
        public override string TypeId => "node";

        public override int Version => 1;
    }

    private sealed class NodeDto_v2 : EntityDto
    {
        public override string TypeId => "node";

        public override int Version => 2;
    }

    /// <summary>
    /// A fresh serializer for each call, so no test shares registry or load state.
    /// </summary>
    private static ModelSerializer Materials() => new([new MaterialsSerializationSlice()]);

    private static string Document(string typeId, int version, string members) =>
        $$"""{ "documents": [ { "$type": "{{typeId}}", "$version": {{version}}, "Id": "{{Guid.NewGuid()}}"{{members}} } ] }""";

    private const string ReinforcementV1Members =
        """, "Type": "Bars", "Fabrication": "HotRolled", "Class": "B", "Epsuk": 0.05, "CoeffFtkByFyk": 1.08, "Ftk": 540000000, "Fyk": 500000000, "DiagramType": "BilinearWithInclinedTopBranch", "UserDiagram": null, "BarSurface": "Ribbed", "Name": "B500B", "E": 200000000000, "Poisson": 0.25, "UnitMass": 7850, "SpecificHeatCapacity": 0, "ThermalExpansion": 0, "ThermalConductivity": 0, "IsDefaultMaterial": false, "Origin": "Custom" """;

    [Fact]
    public void Registry_resolves_each_version_and_the_current_one()
    {
        DtoTypeRegistry types = Materials().Types;

        // Version 2 is current, yet version 1 still resolves, so old documents can be read and
        // migrated.
        Assert.Equal(2, types.CurrentVersion("materials-material-reinforcement-en"));
        Assert.Equal("MaterialReinforcementENDto_v1", types.Resolve("materials-material-reinforcement-en", 1).Name);
        Assert.Equal("MaterialReinforcementENDto_v2", types.Resolve("materials-material-reinforcement-en", 2).Name);
        Assert.Equal("MaterialStrengthOnThicknessLevelDto_v1", types.Resolve("materials-material-strength-on-thickness-level", 1).Name);
    }

    public static TheoryData<DtoTypeRegistration[]> InconsistentTables => new()
    {
        // The same (type id, version) twice.
        { [new("node", 1, typeof(NodeDto_v1), true), new("node", 1, typeof(NodeDto_v1), true)] },
        // Two current versions.
        { [new("node", 1, typeof(NodeDto_v1), true), new("node", 2, typeof(NodeDto_v2), true)] },
        // No current version.
        { [new("node", 1, typeof(NodeDto_v1), false)] },
        // A version above the current one.
        { [new("node", 1, typeof(NodeDto_v1), true), new("node", 2, typeof(NodeDto_v2), false)] },
        // A class that is no DTO.
        { [new("node", 1, typeof(string), true)] },
    };

    [Theory]
    [MemberData(nameof(InconsistentTables))]
    public void Registry_refuses_an_inconsistent_table(DtoTypeRegistration[] registrations)
    {
        // Each table breaks one rule, and every one must make `Build` throw rather than yield a
        // partial registry.
        Assert.Throws<InvalidOperationException>(() => DtoTypeRegistry.Build(registrations));
    }

    [Fact]
    public void Material_written_at_an_older_version_is_migrated_to_the_current_one_on_load()
    {
        var loaded = Assert.IsType<MaterialReinforcementEN>(
            Assert.Single(Materials().Load(Document("materials-material-reinforcement-en", 1, ReinforcementV1Members))));

        // Version 1 stored no shear modulus: it is derived from E and the Poisson ratio.
        Assert.Equal(("B500B", 500e6, BarSurface.Ribbed), (loaded.Name, loaded.Fyk, loaded.BarSurface));
        // G = E / (2(1 + ν)) = 200e9 / (2 × 1.25) = 80e9.
        Assert.Equal(200e9 / 2.5, loaded.G);
    }

    /// <summary>
    /// Version 3 lies above current version 2. The last row has a known type and version but only a
    /// Name, so it fails as malformed.
    /// </summary>
    [Theory]
    [InlineData("materials-material-masonry", 1, ReinforcementV1Members, DtoFormatCause.UnknownTypeId)]
    [InlineData("materials-material-reinforcement-en", 3, ReinforcementV1Members, DtoFormatCause.VersionAboveCurrent)]
    [InlineData("materials-material-reinforcement-en", 1, """, "Name": "B500B" """, DtoFormatCause.Malformed)]
    public void Data_of_an_unknown_type_id_a_newer_version_or_a_missing_member_is_refused(string typeId, int version, string members, DtoFormatCause cause)
    {
        var refused = Assert.Throws<DtoFormatException>(() => Materials().Load(Document(typeId, version, members)));
        Assert.Equal(cause, refused.Cause);
    }

    [Fact]
    public void Material_with_its_strength_levels_round_trips_through_its_dtos()
    {
        // Two levels, up to 16 mm and up to 40 mm thick, with falling strengths.
        var strength = new MaterialStrengthOnThickness
        {
            StrengthLevels = [new() { MaxThickness = 0.016, Fy = 355e6, Fu = 490e6 }, new() { MaxThickness = 0.04, Fy = 345e6, Fu = 470e6 }],
        };
        var steel = new MaterialSteelHKG { Name = "S355", Fy = 355e6, Fu = 490e6, E = 210e9, Poisson = 0.3, GammaOVfy = 1.1, MaterialStrength = strength };
        var serializer = Materials();

        // Saved from one repository and loaded into a new root, so the comparison sees only what
        // passed through the serialized text.
        string saved = serializer.Save(new DataModelRoot([steel]).GetRepository().GetAll());
        var loaded = new DataModelRoot(serializer.Load(saved)).GetRepository();

        var readSteel = loaded.GetById<MaterialSteelHKG>(steel.Id);
        Assert.Equal(steel, readSteel);
        // The strength is restored as its own entity and the material's reference resolves to it by id.
        Assert.Equal(strength.Id, readSteel.MaterialStrength!.Id);
        Assert.Equal(new[] { 355e6, 345e6 }, readSteel.MaterialStrength.StrengthLevels.Select(level => level.Fy));
    }
}
