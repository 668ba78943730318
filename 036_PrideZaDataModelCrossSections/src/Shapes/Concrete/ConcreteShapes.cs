// Parametric concrete shapes. Dimensions are in metres.
namespace PrideZa.DataModel.CrossSections.Shapes.Concrete;

/// <summary>ConcreteCircular shape.</summary>
public record ConcreteCircular : Shape
{
    public required double Diameter { get; init; }
}

/// <summary>ConcreteCircularHollow shape.</summary>
public record ConcreteCircularHollow : Shape
{
    public required double Diameter { get; init; }

    public required double Thickness { get; init; }
}

/// <summary>ConcreteI shape.</summary>
public record ConcreteI : Shape
{
    public required double Height { get; init; }

    public required double TopFlangeWidth { get; init; }

    public required double BottomFlangeWidth { get; init; }

    public required double TopFlangeThickness { get; init; }

    public required double BottomFlangeThickness { get; init; }

    public required double WebThickness { get; init; }
}

/// <summary>ConcreteIHaunched shape.</summary>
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

/// <summary>ConcreteL shape.</summary>
public record ConcreteL : Shape
{
    public required double Height { get; init; }

    public required double Width { get; init; }

    public required double FlangeThickness { get; init; }

    public required double WebThickness { get; init; }
}

/// <summary>ConcreteLInverted shape.</summary>
public record ConcreteLInverted : Shape
{
    public required double Height { get; init; }

    public required double Width { get; init; }

    public required double FlangeThickness { get; init; }

    public required double WebThickness { get; init; }
}

/// <summary>ConcreteOval shape.</summary>
public record ConcreteOval : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }
}

/// <summary>ConcreteRectOnTrapezoidSheet shape.</summary>
public record ConcreteRectOnTrapezoidSheet : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double SheetHeight { get; init; }

    public required double SheetWidthA { get; init; }

    public required double SheetWidthB { get; init; }

    public required double SheetWidthBTotal { get; init; }
}

/// <summary>ConcreteRectOnTrapezoidSheetNeg shape.</summary>
public record ConcreteRectOnTrapezoidSheetNeg : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double SheetHeight { get; init; }

    public required double SheetWidthA { get; init; }

    public required double SheetWidthB { get; init; }

    public required double SheetWidthBTotal { get; init; }
}

/// <summary>ConcreteRectangle shape.</summary>
public record ConcreteRectangle : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }
}

/// <summary>ConcreteRectangleHollow shape.</summary>
public record ConcreteRectangleHollow : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double ThicknessLeft { get; init; }

    public required double ThicknessRight { get; init; }

    public required double ThicknessTop { get; init; }

    public required double ThicknessBottom { get; init; }
}

/// <summary>ConcreteS shape.</summary>
public record ConcreteS : Shape
{
    public required double Height { get; init; }

    public required double TopWidth { get; init; }

    public required double BottomWidth { get; init; }

    public required double WebWidth { get; init; }

    public required double ThicknessTop { get; init; }

    public required double ThicknessBottom { get; init; }
}

/// <summary>ConcreteT shape.</summary>
public record ConcreteT : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double FlangeWidth { get; init; }

    public required double WebWidth { get; init; }
}

/// <summary>ConcreteT1 shape.</summary>
public record ConcreteT1 : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double WebWidth { get; init; }

    public required double FlangeWidth { get; init; }

    public required double FlangeHaunch { get; init; }
}

/// <summary>ConcreteT2 shape.</summary>
public record ConcreteT2 : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double WebWidth { get; init; }

    public required double FlangeWidth { get; init; }

    public required double WebHaunch { get; init; }
}

/// <summary>ConcreteTChamfer1 shape.</summary>
public record ConcreteTChamfer1 : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double FlangeWidth { get; init; }

    public required double WebWidth { get; init; }

    public required double FlangeHaunch { get; init; }

    public required double WebHaunch { get; init; }
}

/// <summary>ConcreteTChamfer2 shape.</summary>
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

/// <summary>ConcreteTInverted shape.</summary>
public record ConcreteTInverted : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double FlangeWidth { get; init; }

    public required double WebWidth { get; init; }
}

/// <summary>ConcreteTT shape.</summary>
public record ConcreteTT : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double FlangeWidth { get; init; }

    public required double WebWidth { get; init; }

    public required double WebSpacing { get; init; }
}

/// <summary>ConcreteTT1 shape.</summary>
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

/// <summary>ConcreteTrapezoid shape.</summary>
public record ConcreteTrapezoid : Shape
{
    public required double TopWidth { get; init; }

    public required double BottomWidth { get; init; }

    public required double Height { get; init; }
}

/// <summary>ConcreteTrev1 shape.</summary>
public record ConcreteTrev1 : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double FlangeWidth { get; init; }

    public required double WebWidth { get; init; }

    public required double FlangeHaunch { get; init; }
}

/// <summary>ConcreteTrev2 shape.</summary>
public record ConcreteTrev2 : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double FlangeWidth { get; init; }

    public required double WebWidth { get; init; }

    public required double WebHaunch { get; init; }
}

/// <summary>ConcreteU shape.</summary>
public record ConcreteU : Shape
{
    public required double Width { get; init; }

    public required double Height { get; init; }

    public required double BottomThickness { get; init; }

    public required double LeftThickness { get; init; }

    public required double RightThickness { get; init; }
}

/// <summary>ConcreteZ shape.</summary>
public record ConcreteZ : Shape
{
    public required double Height { get; init; }

    public required double TopWidth { get; init; }

    public required double BottomWidth { get; init; }

    public required double WebWidth { get; init; }

    public required double ThicknessTop { get; init; }

    public required double ThicknessBottom { get; init; }
}
