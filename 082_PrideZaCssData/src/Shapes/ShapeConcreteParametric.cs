namespace PrideZa.CssData.Shapes;

/// <summary>Concrete circle; Alfa is the angle the arc is discretised by.</summary>
public sealed record ShapeConcreteO(double Diameter, double Alfa) : ICssShape
{
    public static readonly Guid Id = new("{e32d8c35-e180-46db-932f-1102594e03f6}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Concrete];

    public ShapeConcreteO() : this(0, 0) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"O Shape {UnitsStringFormats.Length(Diameter):F0}");
}

/// <summary>Concrete T section; Sh is the web width and Th the flange thickness.</summary>
public sealed record ShapeConcreteT(double Width, double Height, double Sh, double Th) : ICssShape
{
    public static readonly Guid Id = new("{9d9c47dd-0e5b-4579-bec2-8569b22e0d8d}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Concrete];

    public ShapeConcreteT() : this(0, 0, 0, 0) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"T Shape {UnitsStringFormats.Length(Height):F0}, {UnitsStringFormats.Length(Width):F0}");
}

/// <summary>Concrete inverted T section; Sh is the web width and Th the flange thickness.</summary>
public sealed record ShapeConcreteTInverted(double Width, double Height, double Sh, double Th) : ICssShape
{
    public static readonly Guid Id = new("{aa68c3fb-625b-4c25-9a9a-dd088141bfc6}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Concrete];

    public ShapeConcreteTInverted() : this(0, 0, 0, 0) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"Inverted T Shape {UnitsStringFormats.Length(Height):F0}, {UnitsStringFormats.Length(Width):F0}");
}

/// <summary>Concrete L section; Th is the flange and Sh the web thickness.</summary>
public sealed record ShapeConcreteL(double H, double B, double Th, double Sh) : ICssShape
{
    public static readonly Guid Id = new("{0502ba40-33bc-41ff-8e9a-13cc75375574}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Concrete];

    public ShapeConcreteL() : this(0, 0, 0, 0) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"L Shape {UnitsStringFormats.Length(H):F0}, {UnitsStringFormats.Length(B):F0}");
}

/// <summary>Concrete inverted L section; Th is the flange and Sh the web thickness.</summary>
public sealed record ShapeConcreteLInverted(double H, double B, double Th, double Sh) : ICssShape
{
    public static readonly Guid Id = new("{2f122f51-be37-472a-b3af-21f545e79a29}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Concrete];

    public ShapeConcreteLInverted() : this(0, 0, 0, 0) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"Inverted L Shape {UnitsStringFormats.Length(H):F0}, {UnitsStringFormats.Length(B):F0}");
}

/// <summary>Concrete U section of bottom, left and right thicknesses.</summary>
public sealed record ShapeConcreteU(double B, double H, double Tb, double Tl, double Tr) : ICssShape
{
    public static readonly Guid Id = new("{3033217f-248a-4c19-9333-8d7a73a8942b}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Concrete];

    public ShapeConcreteU() : this(0, 0, 0, 0, 0) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"U Shape {UnitsStringFormats.Length(H):F0}, {UnitsStringFormats.Length(B):F0}");
}

/// <summary>Concrete reversed U section of bottom, left and right thicknesses.</summary>
public sealed record ShapeConcreteRevU(double B, double H, double Tb, double Tl, double Tr) : ICssShape
{
    public static readonly Guid Id = new("{00ae2491-e719-4555-9244-741ed24bebcd}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Concrete];

    public ShapeConcreteRevU() : this(0, 0, 0, 0, 0) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"Reversed U Shape {UnitsStringFormats.Length(H):F0}, {UnitsStringFormats.Length(B):F0}");
}

/// <summary>Concrete Z section.</summary>
public sealed record ShapeConcreteZ(double H, double Bt, double Bb, double Bw, double Tt, double Tb) : ICssShape
{
    public static readonly Guid Id = new("{28547ff9-b572-43da-a789-e65dfd94e5df}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Concrete];

    public ShapeConcreteZ() : this(0, 0, 0, 0, 0, 0) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"Z Shape {UnitsStringFormats.Length(H):F0}, {UnitsStringFormats.Length(Bw):F0}");
}

/// <summary>Concrete S section.</summary>
public sealed record ShapeConcreteS(double H, double Bt, double Bb, double Bw, double Tt, double Tb) : ICssShape
{
    public static readonly Guid Id = new("{43229282-b2b4-4c60-ace2-e43b47633e8c}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Concrete];

    public ShapeConcreteS() : this(0, 0, 0, 0, 0, 0) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"S Shape {UnitsStringFormats.Length(H):F0}, {UnitsStringFormats.Length(Bw):F0}");
}

/// <summary>Concrete T section with flange haunches.</summary>
public sealed record ShapeConcreteT1(double Width, double Height, double Sh, double Th, double Hfh1) : ICssShape
{
    public static readonly Guid Id = new("{3448df62-5065-4ad1-bb6e-558e5dd5e851}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Concrete];

    public ShapeConcreteT1() : this(0, 0, 0, 0, 0) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"T Shape with flange haunch {UnitsStringFormats.Length(Height):F0}, {UnitsStringFormats.Length(Width):F0}");
}

/// <summary>Concrete T section with web haunches.</summary>
public sealed record ShapeConcreteT2(double Width, double Height, double Sh, double Th, double Bwh1) : ICssShape
{
    public static readonly Guid Id = new("{b3217fcb-c8fe-44bd-a6d2-3314f43a8a52}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Concrete];

    public ShapeConcreteT2() : this(0, 0, 0, 0, 0) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"T Shape with web haunch {UnitsStringFormats.Length(Height):F0}, {UnitsStringFormats.Length(Width):F0}");
}

/// <summary>Concrete inverted T section with flange haunches.</summary>
public sealed record ShapeConcreteTrev1(double B, double H, double Hf, double Bw, double Hfh1) : ICssShape
{
    public static readonly Guid Id = new("{557bfc3b-d25d-4dc8-91e2-95e67907c9bc}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Concrete];

    public ShapeConcreteTrev1() : this(0, 0, 0, 0, 0) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"Inverted T Shape with flange haunch {UnitsStringFormats.Length(H):F0}, {UnitsStringFormats.Length(B):F0}");
}

/// <summary>Concrete inverted T section with web haunches.</summary>
public sealed record ShapeConcreteTrev2(double B, double H, double Hf, double Bw, double Bwh1) : ICssShape
{
    public static readonly Guid Id = new("{2a2bd875-1876-4a24-82a2-d1590c1cff52}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Concrete];

    public ShapeConcreteTrev2() : this(0, 0, 0, 0, 0) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"Inverted T Shape with web haunch {UnitsStringFormats.Length(H):F0}, {UnitsStringFormats.Length(B):F0}");
}

/// <summary>Concrete T section with flange and web chamfers.</summary>
public sealed record ShapeConcreteTChamfer1(double B, double H, double Hf, double Bw, double Hfh2, double Bwh1) : ICssShape
{
    public static readonly Guid Id = new("{6ed7bc16-6737-4a56-b6da-4e121889be66}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Concrete];

    public ShapeConcreteTChamfer1() : this(0, 0, 0, 0, 0, 0) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"T Shape with chamfer {UnitsStringFormats.Length(H):F0}, {UnitsStringFormats.Length(B):F0}");
}

/// <summary>Concrete T section with a flange chamfer and two web chamfers.</summary>
public sealed record ShapeConcreteTChamfer2(double B, double H, double Hf, double Bw, double Hfh2, double Bwh1, double Bwh2) : ICssShape
{
    public static readonly Guid Id = new("{23881c14-f629-4b9b-8893-9e0705380393}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Concrete];

    public ShapeConcreteTChamfer2() : this(0, 0, 0, 0, 0, 0, 0) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"T Shape with chamfers {UnitsStringFormats.Length(H):F0}, {UnitsStringFormats.Length(B):F0}");
}

/// <summary>Concrete double T (TT) section; S is the web spacing.</summary>
public sealed record ShapeConcreteTT(double B, double H, double Hf, double Bw, double S) : ICssShape
{
    public static readonly Guid Id = new("{7e3d9003-4799-41f1-b88d-8a1bef147aaf}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Concrete];

    public ShapeConcreteTT() : this(0, 0, 0, 0, 0) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"TT Shape {UnitsStringFormats.Length(H):F0}, {UnitsStringFormats.Length(B):F0}");
}

/// <summary>Concrete double T (TT) section with haunches; S is the web spacing.</summary>
public sealed record ShapeConcreteTT1(double B, double H, double Hf, double Bw, double Hfh1, double Bwh2, double S) : ICssShape
{
    public static readonly Guid Id = new("{8d006261-afcc-437a-aae4-1c6ed717a213}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Concrete];

    public ShapeConcreteTT1() : this(0, 0, 0, 0, 0, 0, 0) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"TT Shape with haunch {UnitsStringFormats.Length(H):F0}, {UnitsStringFormats.Length(B):F0}");
}

/// <summary>Concrete trapezoid.</summary>
public sealed record ShapeConcreteTrapezoid(double WidthTop, double WidthBottom, double Height) : ICssShape
{
    public static readonly Guid Id = new("{65f87dd1-907c-4461-8770-398ebb80dff1}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Concrete];

    public ShapeConcreteTrapezoid() : this(0, 0, 0) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"Trapezoid {UnitsStringFormats.Length(Height):F0}, {UnitsStringFormats.Length(WidthBottom):F0}");
}

/// <summary>Concrete slab on a trapezoidal steel sheet.</summary>
public sealed record ShapeConcreteRectOnTrapezoidSheet(double Width, double Height, double SheetHeight, double SheetWidthA, double SheetWidthB, double SheetWidthBTot) : ICssShape
{
    public static readonly Guid Id = new("{87bd231c-1d6f-4bd9-b859-28d10a3f95e1}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Concrete];

    public ShapeConcreteRectOnTrapezoidSheet() : this(0, 0, 0, 0, 0, 0) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"Slab on trapezoidal steel sheet {UnitsStringFormats.Length(Width):F0},{UnitsStringFormats.Length(Height):F0}");
}

/// <summary>Concrete slab on a trapezoidal steel sheet laid upside down.</summary>
public sealed record ShapeConcreteRectOnTrapezoidSheetNeg(double Width, double Height, double SheetHeight, double SheetWidthA, double SheetWidthB, double SheetWidthBTot) : ICssShape
{
    public static readonly Guid Id = new("{aeee7bc8-99e7-4c39-9465-f6c9bf580cd4}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Concrete];

    public ShapeConcreteRectOnTrapezoidSheetNeg() : this(0, 0, 0, 0, 0, 0) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"Slab on trapezoidal steel sheet {UnitsStringFormats.Length(Width):F0},{UnitsStringFormats.Length(Height):F0}");
}

/// <summary>
/// Concrete box girder. Its dimensions are not carried by this record (no caller reads them), so
/// every box has the same default name.
/// </summary>
public sealed record ShapeConcreteBox() : ICssShape
{
    public static readonly Guid Id = new("{26742d82-829d-4e37-a8d7-40731e421de6}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Concrete];

    public string GetDefaultName(CssStringFormatter f) => "Box";
}

/// <summary>
/// Concrete box girder, second form. Its dimensions are not carried by this record (no caller reads
/// them).
/// </summary>
public sealed record ShapeConcreteBox1() : ICssShape
{
    public static readonly Guid Id = new("{95ac889d-cf6e-47a3-a395-10cc2dce9cee}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Concrete];

    public string GetDefaultName(CssStringFormatter f) => "Box1";
}

/// <summary>
/// Concrete I section with haunches and chamfers of unequal flanges. Its dimensions are not carried
/// by this record (no caller reads them).
/// </summary>
public sealed record ShapeConcreteIHaunchChamferAsym() : ICssShape
{
    public static readonly Guid Id = new("{eaa0b5f4-161b-47b7-aff2-0a9b1237f6df}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Concrete];

    public string GetDefaultName(CssStringFormatter f) => "I Shape with haunch and chamfer";
}
