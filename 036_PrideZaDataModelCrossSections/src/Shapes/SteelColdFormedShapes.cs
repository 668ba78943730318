// Cold-formed steel shapes, bent from a sheet of one thickness. Dimensions are in metres.
namespace PrideZa.DataModel.CrossSections.Shapes;

/// <summary>SteelColdFormedC shape.</summary>
public record SteelColdFormedC : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double Thickness { get; init; }

    public required double Radius { get; init; }

    public required double Lip { get; init; }

    public required bool MirrorZ { get; init; }
}

/// <summary>SteelColdFormedCircularHollow shape.</summary>
public record SteelColdFormedCircularHollow : Shape
{
    public required double Diameter { get; init; }

    public required double Thickness { get; init; }
}

/// <summary>SteelColdFormedCp shape.</summary>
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

/// <summary>SteelColdFormedDoubleC shape.</summary>
public record SteelColdFormedDoubleC : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double Thickness { get; init; }

    public required double Radius { get; init; }

    public required double Lip { get; init; }

    public required double Distance { get; init; }
}

/// <summary>SteelColdFormedDoubleCp shape.</summary>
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

/// <summary>SteelColdFormedL shape.</summary>
public record SteelColdFormedL : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double Thickness { get; init; }

    public required double Radius { get; init; }

    public required bool MirrorY { get; init; }

    public required bool MirrorZ { get; init; }
}

/// <summary>SteelColdFormedLgen shape.</summary>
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

/// <summary>SteelColdFormedOmega shape.</summary>
public record SteelColdFormedOmega : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double FlangeWidth { get; init; }

    public required double Thickness { get; init; }

    public required double Radius { get; init; }

    public required bool MirrorY { get; init; }
}

/// <summary>SteelColdFormedRegPolygon shape.</summary>
public record SteelColdFormedRegPolygon : Shape
{
    public required double Radius { get; init; }

    public required int Vertices { get; init; }

    public required double Thickness { get; init; }

    public required double FoldRadius { get; init; }
}

/// <summary>SteelColdFormedRhs shape.</summary>
public record SteelColdFormedRhs : Shape
{
    public required double Height { get; init; }

    public required double Width { get; init; }

    public required double Thickness { get; init; }

    public required double InnerRadius { get; init; }
}

/// <summary>SteelColdFormedSigma shape.</summary>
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

/// <summary>SteelColdFormedU shape.</summary>
public record SteelColdFormedU : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double Thickness { get; init; }

    public required double Radius { get; init; }

    public required bool MirrorZ { get; init; }
}

/// <summary>SteelColdFormedZ shape.</summary>
public record SteelColdFormedZ : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double Thickness { get; init; }

    public required double Radius { get; init; }

    public required bool MirrorZ { get; init; }
}

/// <summary>SteelColdFormedZed shape.</summary>
public record SteelColdFormedZed : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double Thickness { get; init; }

    public required double Radius { get; init; }

    public required double Lip { get; init; }

    public required bool MirrorZ { get; init; }
}
