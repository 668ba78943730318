// Parametric concrete shapes. Dimensions are in metres.
namespace PrideZa.DataModel.CrossSections.Shapes.Concrete;

/// <summary>A solid circle.</summary>
public record ConcreteCircular : Shape
{
    public required double Diameter { get; init; }
}

/// <summary>A ring: a circle of Diameter with a wall of Thickness.</summary>
public record ConcreteCircularHollow : Shape
{
    public required double Diameter { get; init; }

    public required double Thickness { get; init; }
}

/// <summary>An I of a web between a top and a bottom flange, each of its own width and thickness.</summary>
public record ConcreteI : Shape
{
    public required double Height { get; init; }

    public required double TopFlangeWidth { get; init; }

    public required double BottomFlangeWidth { get; init; }

    public required double TopFlangeThickness { get; init; }

    public required double BottomFlangeThickness { get; init; }

    public required double WebThickness { get; init; }
}

/// <summary>A concrete I whose flanges thicken towards the web by a haunch.</summary>
public record ConcreteIHaunched : Shape
{
    public required double Height { get; init; }

    public required double TopFlangeWidth { get; init; }

    public required double BottomFlangeWidth { get; init; }

    public required double TopFlangeThickness { get; init; }

    public required double BottomFlangeThickness { get; init; }

    public required double WebThickness { get; init; }

    public required double TopFlangeHaunch { get; init; }

    public required double BottomFlangeHaunch { get; init; }
}

/// <summary>An L: a web of WebThickness with a flange of FlangeThickness along its bottom.</summary>
public record ConcreteL : Shape
{
    public required double Height { get; init; }

    public required double Width { get; init; }

    public required double FlangeThickness { get; init; }

    public required double WebThickness { get; init; }
}

/// <summary>An L turned over: the flange runs along the top of the web.</summary>
public record ConcreteLInverted : Shape
{
    public required double Height { get; init; }

    public required double Width { get; init; }

    public required double FlangeThickness { get; init; }

    public required double WebThickness { get; init; }
}

/// <summary>An oval: a rectangle whose short ends are half circles.</summary>
public record ConcreteOval : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }
}

/// <summary>A slab cast on a trapezoidal steel sheet, with the sheet's ribs and troughs.</summary>
public record ConcreteRectOnTrapezoidSheet : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double SheetHeight { get; init; }

    public required double SheetWidthA { get; init; }

    public required double SheetWidthB { get; init; }

    public required double SheetWidthBTotal { get; init; }
}

/// <summary>A slab cast on a trapezoidal steel sheet laid the other way up.</summary>
public record ConcreteRectOnTrapezoidSheetNeg : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double SheetHeight { get; init; }

    public required double SheetWidthA { get; init; }

    public required double SheetWidthB { get; init; }

    public required double SheetWidthBTotal { get; init; }
}

/// <summary>A solid rectangle.</summary>
public record ConcreteRectangle : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }
}

/// <summary>A rectangle with a rectangular hole, each wall its own thickness.</summary>
public record ConcreteRectangleHollow : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double ThicknessLeft { get; init; }

    public required double ThicknessRight { get; init; }

    public required double ThicknessTop { get; init; }

    public required double ThicknessBottom { get; init; }
}

/// <summary>An S: a web with a top flange to one side and a bottom flange to the other.</summary>
public record ConcreteS : Shape
{
    public required double Height { get; init; }

    public required double TopWidth { get; init; }

    public required double BottomWidth { get; init; }

    public required double WebWidth { get; init; }

    public required double ThicknessTop { get; init; }

    public required double ThicknessBottom { get; init; }
}

/// <summary>A T: a flange FlangeWidth deep on a web WebWidth broad.</summary>
public record ConcreteT : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double FlangeWidth { get; init; }

    public required double WebWidth { get; init; }
}

/// <summary>A T whose flange thickens towards the web by FlangeHaunch.</summary>
public record ConcreteT1 : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double WebWidth { get; init; }

    public required double FlangeWidth { get; init; }

    public required double FlangeHaunch { get; init; }
}

/// <summary>A T whose web widens towards the flange by WebHaunch.</summary>
public record ConcreteT2 : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double WebWidth { get; init; }

    public required double FlangeWidth { get; init; }

    public required double WebHaunch { get; init; }
}

/// <summary>A T with chamfers between its flange and its web.</summary>
public record ConcreteTChamfer1 : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double FlangeWidth { get; init; }

    public required double WebWidth { get; init; }

    public required double FlangeHaunch { get; init; }

    public required double WebHaunch { get; init; }
}

/// <summary>A T with chamfers between its flange and its web and a web that widens towards the flange.</summary>
public record ConcreteTChamfer2 : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double FlangeWidth { get; init; }

    public required double WebWidth { get; init; }

    public required double FlangeHaunch { get; init; }

    public required double WebHaunch1 { get; init; }

    public required double WebHaunch2 { get; init; }
}

/// <summary>A T turned over: the flange at the bottom.</summary>
public record ConcreteTInverted : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double FlangeWidth { get; init; }

    public required double WebWidth { get; init; }
}

/// <summary>A double T: one flange on two webs WebSpacing apart.</summary>
public record ConcreteTT : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double FlangeWidth { get; init; }

    public required double WebWidth { get; init; }

    public required double WebSpacing { get; init; }
}

/// <summary>A double T with chamfers between the flange and the webs.</summary>
public record ConcreteTT1 : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double FlangeWidth { get; init; }

    public required double WebWidth { get; init; }

    public required double FlangeHaunch { get; init; }

    public required double WebHaunch { get; init; }

    public required double WebSpacing { get; init; }
}

/// <summary>A trapezoid of a top and a bottom width.</summary>
public record ConcreteTrapezoid : Shape
{
    public required double TopWidth { get; init; }

    public required double BottomWidth { get; init; }

    public required double Height { get; init; }
}

/// <summary>A T turned over whose flange thickens towards the web.</summary>
public record ConcreteTrev1 : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double FlangeWidth { get; init; }

    public required double WebWidth { get; init; }

    public required double FlangeHaunch { get; init; }
}

/// <summary>A T turned over whose web widens towards the flange.</summary>
public record ConcreteTrev2 : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double FlangeWidth { get; init; }

    public required double WebWidth { get; init; }

    public required double WebHaunch { get; init; }
}

/// <summary>A U: a bottom slab with a wall up each side.</summary>
public record ConcreteU : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double BottomThickness { get; init; }

    public required double LeftThickness { get; init; }

    public required double RightThickness { get; init; }
}

/// <summary>A Z: a web with a bottom flange to one side and a top flange to the other.</summary>
public record ConcreteZ : Shape
{
    public required double Height { get; init; }

    public required double TopWidth { get; init; }

    public required double BottomWidth { get; init; }

    public required double WebWidth { get; init; }

    public required double ThicknessTop { get; init; }

    public required double ThicknessBottom { get; init; }
}
