// Cold-formed steel shapes, bent from a sheet of one thickness. Dimensions are in metres.
namespace PrideZa.DataModel.CrossSections.Shapes;

/// <summary>A cold-formed C with lips.</summary>
public record SteelColdFormedC : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double Thickness { get; init; }

    public required double Radius { get; init; }

    public required double Lip { get; init; }

    public required bool MirrorZ { get; init; }
}

/// <summary>A cold-formed round tube.</summary>
public record SteelColdFormedCircularHollow : Shape
{
    public required double Diameter { get; init; }

    public required double Thickness { get; init; }
}

/// <summary>A cold-formed C whose lips have a second, angled return (Lip2 at Lip2Angle).</summary>
public record SteelColdFormedCp : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double Thickness { get; init; }

    public required double Radius { get; init; }

    public required double Lip { get; init; }

    public required double Lip2 { get; init; }

    public required double Lip2Angle { get; init; }

    public required bool MirrorZ { get; init; }
}

/// <summary>Two cold-formed lipped Cs back to back, Distance apart.</summary>
public record SteelColdFormedDoubleC : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double Thickness { get; init; }

    public required double Radius { get; init; }

    public required double Lip { get; init; }

    public required double Distance { get; init; }
}

/// <summary>Two cold-formed Cs with returned lips, back to back, Distance apart.</summary>
public record SteelColdFormedDoubleCp : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double Thickness { get; init; }

    public required double Radius { get; init; }

    public required double Lip { get; init; }

    public required double Lip2 { get; init; }

    public required double Lip2Angle { get; init; }

    public required double Distance { get; init; }
}

/// <summary>A cold-formed angle.</summary>
public record SteelColdFormedL : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double Thickness { get; init; }

    public required double Radius { get; init; }

    public required bool MirrorY { get; init; }

    public required bool MirrorZ { get; init; }
}

/// <summary>A cold-formed angle whose legs meet at Angle degrees off the vertical.</summary>
public record SteelColdFormedLgen : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double Angle { get; init; }

    public required double Thickness { get; init; }

    public required double Radius { get; init; }

    public required bool MirrorY { get; init; }

    public required bool MirrorZ { get; init; }
}

/// <summary>A cold-formed hat (omega): a top of Width on two webs, bottom flanges of FlangeWidth turned outwards.</summary>
public record SteelColdFormedOmega : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double FlangeWidth { get; init; }

    public required double Thickness { get; init; }

    public required double Radius { get; init; }

    public required bool MirrorY { get; init; }
}

/// <summary>A cold-formed tube of a regular polygon with Vertices corners.</summary>
public record SteelColdFormedRegPolygon : Shape
{
    public required double Radius { get; init; }

    public required int Vertices { get; init; }

    public required double Thickness { get; init; }

    public required double FoldRadius { get; init; }
}

/// <summary>A cold-formed rectangular tube.</summary>
public record SteelColdFormedRhs : Shape
{
    public required double Height { get; init; }

    public required double Width { get; init; }

    public required double Thickness { get; init; }

    public required double InnerRadius { get; init; }
}

/// <summary>A cold-formed sigma: a lipped C whose web folds in by B1.</summary>
public record SteelColdFormedSigma : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double Thickness { get; init; }

    public required double Radius { get; init; }

    public required double H1 { get; init; }

    public required double H2 { get; init; }

    public required double B1 { get; init; }

    public required double Lip { get; init; }

    public required bool MirrorZ { get; init; }
}

/// <summary>A cold-formed channel without lips.</summary>
public record SteelColdFormedU : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double Thickness { get; init; }

    public required double Radius { get; init; }

    public required bool MirrorZ { get; init; }
}

/// <summary>A cold-formed Z without lips.</summary>
public record SteelColdFormedZ : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double Thickness { get; init; }

    public required double Radius { get; init; }

    public required bool MirrorZ { get; init; }
}

/// <summary>A cold-formed Z with lips.</summary>
public record SteelColdFormedZed : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double Thickness { get; init; }

    public required double Radius { get; init; }

    public required double Lip { get; init; }

    public required bool MirrorZ { get; init; }
}
