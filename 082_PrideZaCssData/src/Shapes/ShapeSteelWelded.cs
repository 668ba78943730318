namespace PrideZa.CssData.Shapes;

/// <summary>Welded I section of equal flanges; slots 1 and 2 hold the materials of the top and bottom flange welds.</summary>
public sealed record ShapeSteelWeldedI(double FlangeWidth, double FlangeThickness, double WebHeight, double WebPlateThickness, Weld TopFlange, Weld BottomFlange) : ICssShape
{
    public static readonly Guid Id = new("{77a26a0b-43dc-4bed-b9f9-2e1e79bc2e6d}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel, MaterialSlotType.Welding, MaterialSlotType.Welding];

    public ShapeSteelWeldedI() : this(0, 0, 0, 0, new Weld(), new Weld()) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"Iw{UnitsStringFormats.Length(WebHeight):F0}x{UnitsStringFormats.Length(FlangeWidth):F0}");
}

/// <summary>Welded T section; slot 1 holds the material of the flange weld.</summary>
public sealed record ShapeSteelWeldedT(double FlangeWidth, double FlangeThickness, double WebHeight, double WebPlateThickness, bool MirrorY, Weld Flange) : ICssShape
{
    public static readonly Guid Id = new("{377f74d4-bae0-4faa-932e-fd840135b587}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel, MaterialSlotType.Welding];

    public ShapeSteelWeldedT() : this(0, 0, 0, 0, false, new Weld()) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"Tw{UnitsStringFormats.Length(WebHeight):F0}x{UnitsStringFormats.Length(FlangeWidth):F0}");
}

/// <summary>Welded I section of unequal flanges; slots 1 and 2 hold the materials of the top and bottom flange welds.</summary>
public sealed record ShapeSteelWeldedIAsym(double TopFlangeWidth, double TopFlangeThickness, double BottomFlangeWidth, double BottomFlangeThickness, double WebHeight, double WebPlateThickness, Weld TopFlange, Weld BottomFlange) : ICssShape
{
    public static readonly Guid Id = new("{2ed0a951-c06c-45f2-a395-61d262cc84bb}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel, MaterialSlotType.Welding, MaterialSlotType.Welding];

    public ShapeSteelWeldedIAsym() : this(0, 0, 0, 0, 0, 0, new Weld(), new Weld()) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"Iwn{UnitsStringFormats.Length(WebHeight):F0}x{UnitsStringFormats.Length(TopFlangeWidth):F0}x{UnitsStringFormats.Length(BottomFlangeWidth):F0}");
}

/// <summary>Welded box of two flanges and two webs; slots 1 to 4 hold the weld materials top left, top right, bottom left, bottom right.</summary>
public sealed record ShapeSteelBoxFl(double Height, double TopFlangeWidth, double TopFlangeThickness, double BottomFlangeWidth, double BottomFlangeThickness, double WebThickness, double WebDistance, Weld TopLeft, Weld TopRight, Weld BottomLeft, Weld BottomRight) : ICssShape
{
    public static readonly Guid Id = new("{6feb4cf3-931f-4777-8f65-6933cf5ecd10}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel, MaterialSlotType.Welding, MaterialSlotType.Welding, MaterialSlotType.Welding, MaterialSlotType.Welding];

    public ShapeSteelBoxFl() : this(0, 0, 0, 0, 0, 0, 0, new Weld(), new Weld(), new Weld(), new Weld()) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"BoxFl{UnitsStringFormats.Length(Height):F0}x{UnitsStringFormats.Length(TopFlangeWidth):F0}");
}

/// <summary>Welded box whose flanges lie between the webs; slots 1 to 4 hold the weld materials top left, top right, bottom left, bottom right.</summary>
public sealed record ShapeSteelBoxWeb(double TopFlangeWidth, double TopFlangeThickness, double BottomFlangeWidth, double BottomFlangeThickness, double WebThickness, double FlangeDistance, bool MirrorY, Weld TopLeft, Weld TopRight, Weld BottomLeft, Weld BottomRight) : ICssShape
{
    public static readonly Guid Id = new("{18aa4705-2270-4c6e-bb33-7baf71202d12}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel, MaterialSlotType.Welding, MaterialSlotType.Welding, MaterialSlotType.Welding, MaterialSlotType.Welding];

    public ShapeSteelBoxWeb() : this(0, 0, 0, 0, 0, 0, false, new Weld(), new Weld(), new Weld(), new Weld()) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"BoxWeb{UnitsStringFormats.Length(FlangeDistance):F0}x{UnitsStringFormats.Length(TopFlangeWidth):F0}");
}

/// <summary>Welded triangular box; slots 1 to 3 hold the weld materials top left, top right, bottom.</summary>
public sealed record ShapeSteelBoxTriangle(double Height, double Width, double FlangeThickness, double WebThickness, double WebDistance, bool MirrorY, Weld TopLeft, Weld TopRight, Weld Bottom) : ICssShape
{
    public static readonly Guid Id = new("{426a3fcf-1581-46f5-a3f5-19ece6eb7a5e}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel, MaterialSlotType.Welding, MaterialSlotType.Welding, MaterialSlotType.Welding];

    public ShapeSteelBoxTriangle() : this(0, 0, 0, 0, 0, false, new Weld(), new Weld(), new Weld()) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"BoxTriangle{UnitsStringFormats.Length(Height):F0}x{UnitsStringFormats.Length(Width):F0}");
}

/// <summary>Welded delta box; slots 1 to 4 hold the weld materials top left, top right, bottom left, bottom right.</summary>
public sealed record ShapeSteelBoxDelta(double TopFlangeWidth, double TopFlangeThickness, double BottomFlangeWidth, double BottomFlangeThickness, double WebHeight, double WebPlateThickness, double WebDistance, double Overlap, ShapeSteelBoxDelta.BoxAlignment Alignment, bool MirrorY, Weld TopLeft, Weld TopRight, Weld BottomLeft, Weld BottomRight) : ICssShape
{
    public static readonly Guid Id = new("{53a30b53-61dd-425f-951c-7eab5309d725}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel, MaterialSlotType.Welding, MaterialSlotType.Welding, MaterialSlotType.Welding, MaterialSlotType.Welding];

    /// <summary>Position of the webs between the flanges; the numbering is that of the DataModel WebAlignment.</summary>
    public enum BoxAlignment
    {
        Center = 0,
        Left = 1,
        Right = 2
    }

    public ShapeSteelBoxDelta() : this(0, 0, 0, 0, 0, 0, 0, 0, BoxAlignment.Center, false, new Weld(), new Weld(), new Weld(), new Weld()) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"BoxDelta{UnitsStringFormats.Length(WebHeight):F0}x{UnitsStringFormats.Length(TopFlangeWidth):F0}");
}
