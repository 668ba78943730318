/*
 * Tests the cross-section shape slice of the model serializer. The slice's registrations and
 * entity mappers must agree one to one by type id, version and DTO type. Shapes from several
 * families, saved through ModelSerializer and loaded into a new DataModelRoot, must come back
 * equal by id. Composed shapes must get their subshape reference back after the load.
 */
using PrideZa.DataModel;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.CrossSections.Shapes.SteelRolled;
using PrideZa.DataModel.CrossSections.Shapes.SteelWelded;
using PrideZa.DataModel.Serialization.Serialization;
using PrideZa.DataModel.Serialization.Slices;
using Xunit;

namespace Backend.Tests;

public class Part083ShapeSerializationTests
{
    [Fact]
    public void Every_registered_shape_has_the_mapper_of_its_type_id_and_version()
    {
        var slice = new CrossSectionsShapesSerializationSlice();
        // ToDictionary throws on a repeated key, so building it also checks that no two mappers
        // share a TypeId.
        var mappers = slice.EntityMappers().ToDictionary(mapper => mapper.TypeId);

        // The count of 64 is fixed here; adding or removing a registered shape type changes it.
        Assert.Equal(64, slice.Registrations().Count);
        Assert.All(slice.Registrations(), registration =>
            Assert.Equal((registration.Version, registration.DtoType), (mappers[registration.TypeId].Version, mappers[registration.TypeId].DtoType)));
        // With each registration found in the dictionary and equal counts, there is no mapper left
        // without a registration.
        Assert.Equal(slice.Registrations().Count, mappers.Count);
    }

    [Fact]
    public void Shapes_of_each_family_round_trip_and_composed_shapes_resolve_their_component()
    {
        var angle = new SteelRolledAngle { Height = 0.1, Width = 0.08, Thickness = 0.008, EdgeRadius = 0.005, MirrorZ = true };
        var ipe = new SteelRolledI { Width = 0.15, Height = 0.3, FlangeThickness = 0.0107, WebThickness = 0.0071, WebFlangeRadius = 0.015 };
        Shape[] shapes =
        [
            new ConcreteRectangle { Width = 0.3, Height = 0.5 },
            new SteelComposedBox2I { Subshape = ipe },
            new SteelRolledDoubleL { Distance = 0.01, ShortLegUp = true, Subshape = angle },
            new SteelColdFormedC { Width = 0.06, Height = 0.2, Thickness = 0.002, Radius = 0.003, Lip = 0.02, MirrorZ = true },
            new SteelWeldedI { FlangeWidth = 0.2, FlangeThickness = 0.012, WebHeight = 0.4, WebThickness = 0.008 },
            new SteelWeldedT { FlangeWidth = 0.2, FlangeThickness = 0.012, WebHeight = 0.3, WebThickness = 0.01, MirrorY = true },
        ];
        var serializer = new ModelSerializer([new CrossSectionsShapesSerializationSlice()]);

        // Save takes all entities in the repository, and Load feeds a fresh root, so the
        // comparisons below are between separate object graphs.
        string saved = serializer.Save(new DataModelRoot(shapes).GetRepository().GetAll());
        var loaded = new DataModelRoot(serializer.Load(saved)).GetRepository();

        Assert.All(shapes, shape => Assert.Equal(shape, loaded.GetById<Shape>(shape.Id)));
        // The component is its own document; the composed shape's reference resolves to it by id.
        Assert.Equal(ipe, loaded.GetById<SteelComposedBox2I>(shapes[1].Id)!.Subshape);
        Assert.Equal(angle, loaded.GetById<SteelRolledDoubleL>(shapes[2].Id)!.Subshape);
    }
}
