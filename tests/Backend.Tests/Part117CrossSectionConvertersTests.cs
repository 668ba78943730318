/*
 * Checks how a structural-model cross section becomes the data model's typed cross section. Each
 * test builds a one-component section with the Section helper and runs it through
 * SmToDataModelCssConverter. It then asserts the resulting shape type, dimensions, material,
 * rotation and name, or that the converter throws NotSupportedException.
 */
using System;
using CI.Geometry2D;
using CI.StructModel.Libraries.CrossSection;
using CI.StructModel.Libraries.Material;
using CI.StructModel.Libraries.Material.ECEN;
using PrideZa.DataModel.Converters.CrossSections;
using PrideZa.DataModel.CrossSections.Shapes.Concrete;
using PrideZa.DataModel.Materials.Concrete;
using Xunit;

namespace Backend.Tests;

public class Part117CrossSectionConvertersTests
{
    private static readonly MatConcreteEN2023 C30 = new() { Name = "C30/37", Fck = 30e6 };

    /// <summary>
    /// Wraps one geometry and material in a cross section with rotation 0.1, so the tests can check
    /// that rotation and name pass through unchanged.
    /// </summary>
    private static CrossSection Section(IRegion2D geometry, IMaterial material, string name = "R 300x500")
    {
        var css = new CrossSection { Name = name, CrossSectionRotation = 0.1 };
        css.Components.Items.Add(new CssComponent(geometry, material));
        return css;
    }

    [Fact]
    public void Legacy_concrete_rectangle_becomes_a_typed_cross_section()
    {
        var result = new SmToDataModelCssConverter().Convert(Section(new Rectangle2D(0.3, 0.5), C30));

        var shape = Assert.IsType<ConcreteRectangle>(result.Shape);
        Assert.Equal((0.3, 0.5), (shape.Width, shape.Height));
        var material = Assert.IsType<MaterialConcreteEN2023>(result.Material);
        Assert.Equal(("C30/37", 30e6), (material.Name, material.Fck));
        Assert.Equal((0.1, "R 300x500"), (result.CrossSectionRotation, result.UserName));
        Assert.Null(result.LibraryReference);
    }

    [Fact]
    public void I_is_haunched_unless_both_haunches_are_zero()
    {
        var converter = new SmToDataModelCssConverter();

        // The last two ShapeIBase arguments are the haunches: with both 0 the shape is a plain
        // ConcreteI, while a top haunch of 0.05 alone already gives ConcreteIHaunched.
        Assert.IsType<ConcreteI>(converter.Convert(Section(new ShapeIBase(0.4, 0.3, 0.8, 0.1, 0.1, 0.15, 0, 0), C30)).Shape);
        var haunched = Assert.IsType<ConcreteIHaunched>(converter.Convert(Section(new ShapeIBase(0.4, 0.3, 0.8, 0.1, 0.1, 0.15, 0.05, 0), C30)).Shape);
        Assert.Equal((0.05, 0.0), (haunched.TopFlangeHaunch, haunched.BottomFlangeHaunch));
    }

    [Fact]
    public void Two_components_and_steel_are_refused()
    {
        var converter = new SmToDataModelCssConverter();
        var two = Section(new Rectangle2D(0.3, 0.5), C30);
        two.Components.Items.Add(new CssComponent(new Rectangle2D(0.1, 0.1), C30));

        // A second component and a steel material are each enough for the refusal.
        Assert.Throws<NotSupportedException>(() => converter.Convert(two));
        Assert.Throws<NotSupportedException>(() => converter.Convert(Section(new Rectangle2D(0.3, 0.5), new MatSteelECEN())));
    }
}
