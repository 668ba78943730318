/*
 * Round-trips a geometric model built from EN steel, bolt grade, welding and concrete materials
 * through the model serializer. The physical source model holds only these materials, with every
 * other collection empty. It is converted to a geometric model inside a transaction on a
 * DataModelRoot. The repository's entities are saved in id order, loaded into a new root and saved
 * again, and the two texts are compared. Each material type is then read back from the loaded
 * geometric model and its fields are checked.
 */
using IdeaCheckbotProjectConverter.Diagnostics;
using PrideZa.DataModel;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Converters.Geometric;
using PrideZa.DataModel.Serialization.Serialization;
using PrideZa.DataModel.Source.CrossSections;
using PrideZa.DataModel.Source.Materials.BoltGrade;
using PrideZa.DataModel.Source.Materials.Concrete;
using PrideZa.DataModel.Source.Materials.Steel;
using PrideZa.DataModel.Source.Materials.Welding;
using PrideZa.DataModel.Source.Physical;
using PrideZa.DataModel.Source.Physical.Entities;
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;
using PrideZa.ModelCoordinator.Serialization.Host;
using SyneLin.MprlManager;
using Xunit;
using GeometricModel = PrideZa.DataModel.Geometric.GeometricModel;

namespace Backend.Tests;

public class Part098MaterialDtosTests
{
    [Fact]
    public async Task Geometric_model_with_EN_materials_saves_and_loads_back_equal()
    {
        var materials = new PhysicalMaterialDictionaries();
        // Fy40 differs from Fy, so the read-back check shows that field is carried on its own
        // value.
        materials.Add(1, new MaterialSteelEN { Name = "S355", E = 210e9, Fy = 355e6, Fu = 490e6, Fy40 = 335e6 });
        materials.Add(2, new MaterialBoltGradeEN { Name = "8.8", Fyb = 640e6, Fub = 800e6 });
        materials.Add(3, new MaterialWeldingEN { Name = "E42", Fu = 420e6, BetaW = 0.9 });
        // Fc and Fck share a value, while CalculateDependentValues and CementClass take a flag and
        // an enum through the round trip.
        materials.Add(4, new MaterialConcreteEN { Name = "C30/37", Fc = 30e6, Fck = 30e6, Epscu2 = 0.0035, CalculateDependentValues = true, CementClass = CementClass.R });
        var physical = new SourceModelPhysical
        {
            SourceApp = "Test",
            Members = EntityDictionary<int, Member>.Empty,
            ManufacturingComponents = EntityDictionary<Guid, Entity>.Empty,
            CrossSections = EntityDictionary<int, CrossSection>.Empty,
            SteelMaterials = materials.SteelMaterials,
            ConcreteMaterials = materials.ConcreteMaterials,
            ReinforcementMaterials = materials.ReinforcementMaterials,
            WeldingMaterials = materials.WeldingMaterials,
            BoltGrades = materials.BoltGrades,
            HeadedStudGrades = materials.HeadedStudGrades,
            BoltAssemblies = EntityDictionary<int, BoltAssemblyBase>.Empty,
            Pins = EntityDictionary<int, PinBase>.Empty,
            ConnectionPoints = EntityDictionary<int, SourceConnectionPoint>.Empty,
        };
        var root = new DataModelRoot();
        // Assigned inside the transaction lambda, so its Id can be looked up in the loaded
        // repository afterwards.
        GeometricModel geometric = null;
        await root.ExecuteInTransactionAsync(() =>
            geometric = new SourceModelPhysicalToGeometricModelExporter(new ConverterLogger(), new MprlManager()).Convert(physical, root.GetRepository()));
        var serializer = new ModelSerializer(SerializedModel.Slices());
        var original = root.GetRepository().GetAll().ToList();

        // Saving in id order makes the output independent of the repository's enumeration order,
        // so the second save below can be compared as plain text.
        string saved = serializer.Save(original.OrderBy(entity => entity.Id));
        var loaded = new DataModelRoot(serializer.Load(saved)).GetRepository();

        Assert.Equal(original.Count, loaded.GetAll().Count());
        // Equal texts show the load lost or changed nothing that the serializer writes, beyond
        // what the count check above covers.
        Assert.Equal(saved, serializer.Save(loaded.GetAll().OrderBy(entity => entity.Id)));
        var read = loaded.GetById<GeometricModel>(geometric.Id)!;
        // The loaded materials are data-model types from PrideZa.DataModel.Materials, not the
        // source types used to build the input, hence the full names.
        var steel = Assert.IsType<PrideZa.DataModel.Materials.Steel.MaterialSteelEN>(Assert.Single(read.SteelMaterials));
        Assert.Equal(("S355", 335e6), (steel.Name, steel.Fy40));
        var readConcrete = Assert.IsType<PrideZa.DataModel.Materials.Concrete.MaterialConcreteEN>(Assert.Single(read.ConcreteMaterials));
        Assert.Equal(("C30/37", 30e6, 30e6, 0.0035, true, PrideZa.DataModel.Materials.Concrete.CementClass.R),
            (readConcrete.Name, readConcrete.Fc, readConcrete.Fck, readConcrete.Epscu2, readConcrete.CalculateDependentValues, readConcrete.CementClass));
        Assert.Equal(800e6, Assert.IsType<PrideZa.DataModel.Materials.BoltGrade.MaterialBoltGradeEN>(Assert.Single(read.BoltGrades)).Fub);
        Assert.Equal(0.9, Assert.IsType<PrideZa.DataModel.Materials.Welding.MaterialWeldingEN>(Assert.Single(read.WeldingMaterials)).BetaW);
    }
}
