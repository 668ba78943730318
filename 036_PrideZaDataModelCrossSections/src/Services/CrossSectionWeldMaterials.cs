using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.CrossSections.Shapes.SteelWelded;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.CrossSections.Services;

/// <summary>
/// The welding materials that the welds of a cross-section's welded shapes name.
/// </summary>
public static class CrossSectionWeldMaterials
{
    /// <summary>
    /// Each welding material named by a weld of the cross-section's shapes (the one shape of a single-component
    /// section, every part's shape of a multi-component one), once, in the order the welds are met. Welds without a
    /// material name none.
    /// </summary>
    public static IEnumerable<MaterialWelding> Of(CrossSection crossSection)
    {
        IEnumerable<Shape> shapes = crossSection switch
        {
            SingleComponentCrossSection single => [single.Shape],
            MultiComponentCrossSection multi => multi.Parts.Select(part => part.Shape),
            _ => [],
        };

        var seen = new HashSet<Guid>();
        foreach (Shape shape in shapes)
        {
            foreach (WeldData? weld in WeldsOf(shape))
            {
                if (weld?.MaterialOrNull() is { } material && seen.Add(material.Id))
                {
                    yield return material;
                }
            }
        }
    }

    /// <summary>
    /// A copy of <paramref name="crossSection"/> whose welds name <paramref name="map"/>'s result for the material
    /// they named. <paramref name="map"/> runs once for each distinct material; welds without a material, and shapes
    /// without welds, are kept as they are.
    /// </summary>
    public static SingleComponentCrossSection Map(SingleComponentCrossSection crossSection, Func<MaterialWelding, MaterialWelding> map)
    {
        var mapped = new Dictionary<Guid, MaterialWelding>();
        WeldData? Weld(WeldData? weld)
        {
            if (weld?.MaterialOrNull() is not { } material)
            {
                return weld;
            }

            if (!mapped.TryGetValue(material.Id, out MaterialWelding? target))
            {
                target = map(material);
                mapped.Add(material.Id, target);
            }

            return weld with { Material = target };
        }

        Shape shape = crossSection.Shape switch
        {
            SteelWeldedI s => s with { TopFlangeWeld = Weld(s.TopFlangeWeld), BottomFlangeWeld = Weld(s.BottomFlangeWeld) },
            SteelWeldedAsymI s => s with { TopFlangeWeld = Weld(s.TopFlangeWeld), BottomFlangeWeld = Weld(s.BottomFlangeWeld) },
            SteelWeldedT s => s with { FlangeWeld = Weld(s.FlangeWeld) },
            SteelWeldedBoxFlange s => s with { TopLeftWeld = Weld(s.TopLeftWeld), TopRightWeld = Weld(s.TopRightWeld), BottomLeftWeld = Weld(s.BottomLeftWeld), BottomRightWeld = Weld(s.BottomRightWeld) },
            SteelWeldedBoxWeb s => s with { TopLeftWeld = Weld(s.TopLeftWeld), TopRightWeld = Weld(s.TopRightWeld), BottomLeftWeld = Weld(s.BottomLeftWeld), BottomRightWeld = Weld(s.BottomRightWeld) },
            SteelWeldedBoxDelta s => s with { TopLeftWeld = Weld(s.TopLeftWeld), TopRightWeld = Weld(s.TopRightWeld), BottomLeftWeld = Weld(s.BottomLeftWeld), BottomRightWeld = Weld(s.BottomRightWeld) },
            SteelWeldedBoxTriangle s => s with { TopLeftWeld = Weld(s.TopLeftWeld), TopRightWeld = Weld(s.TopRightWeld), BottomWeld = Weld(s.BottomWeld) },
            _ => crossSection.Shape,
        };

        return ReferenceEquals(shape, crossSection.Shape) ? crossSection : crossSection with { Shape = shape };
    }

    /// <summary>The weld slots of a welded shape, empty ones included; other shapes have none.</summary>
    internal static IEnumerable<WeldData?> WeldsOf(Shape shape) => shape switch
    {
        SteelWeldedI s => [s.TopFlangeWeld, s.BottomFlangeWeld],
        SteelWeldedAsymI s => [s.TopFlangeWeld, s.BottomFlangeWeld],
        SteelWeldedT s => [s.FlangeWeld],
        SteelWeldedBoxFlange s => [s.TopLeftWeld, s.TopRightWeld, s.BottomLeftWeld, s.BottomRightWeld],
        SteelWeldedBoxWeb s => [s.TopLeftWeld, s.TopRightWeld, s.BottomLeftWeld, s.BottomRightWeld],
        SteelWeldedBoxDelta s => [s.TopLeftWeld, s.TopRightWeld, s.BottomLeftWeld, s.BottomRightWeld],
        SteelWeldedBoxTriangle s => [s.TopLeftWeld, s.TopRightWeld, s.BottomWeld],
        _ => [],
    };
}
