/*
 * Checks the cross-section defaults service, which returns a default shape for each shape type and
 * country and, for rolled profiles, a reference into the profile library. The static constructor
 * puts the profiles the defaults name into the library's default storage. Each test then builds a
 * fresh service over a new MprlManager. Expected shapes are compared as type name plus JSON, and
 * references by record equality. Separate theories cover countries whose rolled default names
 * another profile and requests that throw.
 */
using System.Text.Json;
using CI;
using PrideZa.CssData.Data;
using PrideZa.CssData.Shapes;
using PrideZa.CssShapes.Services;
using PrideZa.UserMprl.StructModelAdapter.Services;
using SyneLin.MprlManager;
using SyneLin.MprlModel;
using SyneLin.MprlModel.CrossSections;
using SyneLin.MprlModel.StorageManager;
using Xunit;

namespace Backend.Tests;

public class Part100CssDefaultsTests
{
    private static readonly Guid Ipe240Id = new("3b31b695-ca01-43b8-be4d-c5bd727a91d9");
    /// <summary>
    /// Library dimensions are stored depth first, while the shape takes width first and flange
    /// thickness before web: IPE240 with D 0.24, B 0.12, tw 0.0062, tf 0.0098 becomes (0.12, 0.24,
    /// 0.0098, 0.0062, …).
    /// </summary>
    private static readonly ShapeSteelI Ipe240 = new(0.12, 0.24, 0.0098, 0.0062, 0, 0.015, 0);
    private static readonly ShapeSteelI Ipe100 = new(0.055, 0.1, 0.0057, 0.0041, 0, 0.007, 0);
    private static readonly ShapeSteelChannel Unp100 = new(0.1, 0.05, 0.006, 0.0085, 0.08, 0.0085, 0.0045, false);
    private static readonly ShapeSteelAngle L120x8 = new(0.12, 0.12, 0.008, 0.013, 0.0065, false, false);

    /// <summary>The profiles the defaults name, loaded into the library's default storage as its loader would.</summary>
    static Part100CssDefaultsTests()
    {
        // The storage list belongs to the default storage type rather than to this class, so the
        // check and the add run together under a lock on that list.
        List<MprlTable> storage = MprlStorages.Tables(StorageManager.DefaultStorageType);
        lock (storage)
        {
            // A table with this name is added at most once; the early return leaves a table
            // already present untouched.
            if (storage.Any(t => t.Name == "Part100 profiles"))
            {
                return;
            }

            storage.Add(new MprlTable(Guid.NewGuid(), "Part100 profiles", TableContainerType.CrossSection, CountryCode.None,
            [
                new Profile(Ipe240Id, "IPE240", CssType.ISection, new IDims(0.24, 0.12, 0.0062, 0.0098, 0, 0.015, 0)),
                new Profile(new Guid("291df299-384a-4cb2-9295-84bf35980b68"), "W(Imp)10X22", CssType.ISection, new IDims(0.258, 0.146, 0.0061, 0.0091, 0, 0.0102, 0)),
                new Profile(Guid.NewGuid(), "IPE360", CssType.ISection, new IDims(0.36, 0.17, 0.008, 0.0127, 0, 0.018, 0)),
                new Profile(Guid.NewGuid(), "IPE100", CssType.ISection, new IDims(0.1, 0.055, 0.0041, 0.0057, 0, 0.007, 0)),
                new Profile(Guid.NewGuid(), "UNP100", CssType.Channel, new UDims(0.1, 0.05, 0.006, 0.0085, 0.08, 0.0085, 0.0045)),
                new Profile(Guid.NewGuid(), "L120/8", CssType.Angle, new LDims(0.12, 0.12, 0.008, 0.013, 0.0065, 0.0336)),
                new Profile(Guid.NewGuid(), "L120/10", CssType.Angle, new LDims(0.12, 0.12, 0.01, 0.013, 0.0065, 0.0340)),
                new Profile(new Guid("59ca8567-8c98-496c-9a2b-0d48d48027ab"), "FB100x12", CssType.WideFlatPlate, new FlatDims(0.012, 0.1)),
            ]));
        }
    }

    /// <summary>
    /// Each call builds its own service and manager over the same default storage.
    /// </summary>
    private static CssDefaultsService Service() => new(new MprlManager());

    /// <summary>
    /// Serializing with the runtime type includes the concrete shape's own properties, not just the
    /// interface's, and the type-name prefix keeps two shapes with equal JSON but different types
    /// apart.
    /// </summary>
    private static string Json(ICssShape shape) => shape.GetType().Name + JsonSerializer.Serialize(shape, shape.GetType());

    public static TheoryData<Type, CountryCode, ICssShape, CssRef?> Defaults => new()
    {
        // Rolled, from the library by name and id.
        { typeof(ShapeSteelI), CountryCode.ECEN, Ipe240, new CssRef.Mprl(Ipe240Id, "IPE240") },
        { typeof(ShapeSteelTICut), CountryCode.None, new ShapeSteelTICut(Ipe240, 0.12, false), new CssRef.Mprl(Ipe240Id, "IPE240") },
        { typeof(ShapeSteelRectangle), CountryCode.India, new ShapeSteelRectangle(0.1, 0.012), new CssRef.Mprl(new Guid("59ca8567-8c98-496c-9a2b-0d48d48027ab"), "FB100x12") },
        // Parametric, through the factory; round and rectangle are steel or concrete by their material.
        { typeof(ShapeSteelRound), CountryCode.ECEN, new ShapeSteelRound(0.02, 0, 0.3), null },
        { typeof(ShapeConcreteO), CountryCode.ECEN, new ShapeConcreteO(0.5, 0.3), null },
        { typeof(ShapeConcreteRectangle), CountryCode.CHN, new ShapeConcreteRectangle(0.3, 0.5), null },
        { typeof(ShapeConcreteIHaunched), CountryCode.ECEN, new ShapeConcreteIHaunched(0.45, 0.45, 0.8, 0.18, 0.18, 0.16, 0.03, 0.03), null },
        { typeof(ShapeConcreteTrapezoid), CountryCode.ECEN, new ShapeConcreteTrapezoid(0.4, 0.3, 0.5), null },
        { typeof(ShapeSteelWeldedI), CountryCode.ECEN, new ShapeSteelWeldedI(0.2, 0.016, 0.368, 0.012, new Weld(), new Weld()), null },
        { typeof(ShapeTimberRectangle), CountryCode.ECEN, new ShapeTimberRectangle(0.14, 0.18), null },
        // Pairs and boxes of a library profile named to the factory.
        { typeof(ShapeSteelPairUc), CountryCode.American, new ShapeSteelPairUc(Unp100, 0.01), null },
        { typeof(ShapeSteelPairLu), CountryCode.ECEN, new ShapeSteelPairLu(L120x8, 0.01, false, false), null },
        { typeof(ShapeSteelBox2I), CountryCode.ECEN, new ShapeSteelBox2I(Ipe100), null },
        // Thin-walled; the cold-formed hollow rectangle shares the rolled one's factory method.
        { typeof(ShapeThinWalledRectangularHollow), CountryCode.ECEN, new ShapeThinWalledRectangularHollow(0.1, 0.1, 0.003, 0.006), null },
        { typeof(ShapeThinWalledOmega), CountryCode.ECEN, new ShapeThinWalledOmega(0.2, 0.1, 0.1, 0.003, 0.005, false), null },
        { typeof(ShapeThinWalledZ), CountryCode.ECEN, new ShapeThinWalledZ(0.06, 0.2, 0.002, 0.003, false), null },
        { typeof(ShapeThinWalledGeneral), CountryCode.ECEN, new ShapeThinWalledGeneral(new Polyline(new Point2D(0, 0), [new LineSegment(new Point2D(0.1, 0))]), 0.002, 0.003), null },
    };

    [Theory]
    [MemberData(nameof(Defaults))]
    public void Default_of_each_shape_type_for_a_country(Type shapeType, CountryCode country, ICssShape expected, CssRef? reference)
    {
        CssDefault found = Service().GetDefault(shapeType, country);

        // The type is checked first, so a wrong shape type fails with that message instead of a
        // JSON mismatch.
        Assert.IsType(shapeType, found.Shape);
        Assert.Equal(Json(expected), Json(found.Shape));
        // Parametric rows expect null, which checks that the service sets no reference for shapes
        // built by the factory.
        Assert.Equal(reference, found.Reference);
    }

    [Theory]
    [InlineData(CountryCode.American, "W(Imp)10X22")]
    [InlineData(CountryCode.HKG, "IPE240")]
    public void Rolled_default_follows_the_country(CountryCode country, string profile)
    {
        // IsType also fails when the reference is null or is not a library reference.
        var reference = Assert.IsType<CssRef.Mprl>(Service().GetDefault(typeof(ShapeSteelI), country).Reference);

        Assert.Equal(profile, reference.ElementName);
    }

    [Theory]
    [InlineData(typeof(ShapeConcreteEllipse), CountryCode.ECEN, typeof(NotImplementedException))]
    [InlineData(typeof(ShapeSteelI), CountryCode.ch, typeof(NotImplementedException))]
    [InlineData(typeof(ShapeSteelChannel), CountryCode.ECEN, typeof(InvalidOperationException))]
    public void No_default_throws(Type shapeType, CountryCode country, Type error)
    {
        // A shape type with no default, a country a rolled default does not list, a profile the library lacks (UE240).
        Assert.Throws(error, () => Service().GetDefault(shapeType, country));
    }

    /// <summary>
    /// Minimal implementations of the library interfaces, enough to place named profiles with their
    /// dimensions into storage.
    /// </summary>
    private sealed record Profile(Guid Id, string Name, CssType CrossSectionType, object Dimension) : IMprlCrossSection;

    private sealed record IDims(double D, double B, double tw, double tf, double tapperF, double rw, double r1) : ICssDimensionISection;

    private sealed record UDims(double D, double B, double tw, double tf, double tapperF, double rw, double r1) : ICssDimensionChannel;

    private sealed record LDims(double D, double B, double t, double rw, double r2, double Cx) : ICssDimensionAngle;

    private sealed record FlatDims(double D, double B) : ICssDimensionWideFlatPlate;
}
