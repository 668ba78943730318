namespace PrideZa.CssData.Shapes;

/// <summary>Box of two rolled I sections.</summary>
public sealed record ShapeSteelBox2I(ShapeSteelI Subshape) : ICssShape
{
    /// <summary>
    /// ShapeId builds its catalogue from these Id fields with ToDictionary. If this Guid also
    /// appears on another shape, the first use of the catalogue throws. If the value is changed,
    /// ShapeId.GetType throws ArgumentException for any Guid kept from before.
    /// </summary>
    public static readonly Guid Id = new("{d9681f5e-b3f3-4a0e-a91c-058a2e6e7b6d}");
    /// <summary>
    /// ShapeId.GetMaterialSlots reads this array by name. A composed box has a single Steel slot,
    /// not one slot per member.
    /// </summary>
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel];

    public ShapeSteelBox2I() : this(new ShapeSteelI()) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"2I({Subshape.GetDefaultName(f)})");
}

/// <summary>Box of two rolled angles.</summary>
public sealed record ShapeSteelBox2L(ShapeSteelAngle Subshape) : ICssShape
{
    public static readonly Guid Id = new("{cfda9738-b72a-4b95-96a5-c1343d04890d}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel];

    public ShapeSteelBox2L() : this(new ShapeSteelAngle()) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"2L({Subshape.GetDefaultName(f)})");
}

/// <summary>Box of two rolled channels.</summary>
public sealed record ShapeSteelBox2U(ShapeSteelChannel Subshape) : ICssShape
{
    public static readonly Guid Id = new("{f89a9f73-2fac-4181-91b9-377b55361559}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel];

    public ShapeSteelBox2U() : this(new ShapeSteelChannel()) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"2U({Subshape.GetDefaultName(f)})");
}

/// <summary>Box of four rolled angles.</summary>
public sealed record ShapeSteelBox4L(ShapeSteelAngle Subshape) : ICssShape
{
    public static readonly Guid Id = new("{6bd9b489-1c4e-404a-a20f-2684ae041da8}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel];

    public ShapeSteelBox4L() : this(new ShapeSteelAngle()) { }

    /// <summary>
    /// This uses the same pattern as the two-angle box. For one angle, the prefix 4L instead of 2L
    /// is the only difference between the two names.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) => f.Format($"4L({Subshape.GetDefaultName(f)})");
}

/// <summary>Pair of rolled I sections at a clear distance.</summary>
public sealed record ShapeSteelPairI(ShapeSteelI Subshape, double Distance) : ICssShape
{
    public static readonly Guid Id = new("{46d0d7bd-d595-4a17-b6e3-36bb3a1ef6b3}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel];

    public ShapeSteelPairI() : this(new ShapeSteelI(), 0) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"2I({Subshape.GetDefaultName(f)}) {UnitsStringFormats.Length(Distance):F0}");
}

/// <summary>Pair of rolled channels, open sides facing each other.</summary>
public sealed record ShapeSteelPairUc(ShapeSteelChannel Subshape, double Distance) : ICssShape
{
    public static readonly Guid Id = new("{8e521d85-f6f9-4e1f-a454-2f9396bca087}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel];

    public ShapeSteelPairUc() : this(new ShapeSteelChannel(), 0) { }

    /// <summary>
    /// This name and the 2Uo name differ only in the letter after 2U, which records which way the
    /// open sides face.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) => f.Format($"2Uc({Subshape.GetDefaultName(f)}) {UnitsStringFormats.Length(Distance):F0}");
}

/// <summary>Pair of rolled channels, open sides facing away.</summary>
public sealed record ShapeSteelPairUo(ShapeSteelChannel Subshape, double Distance) : ICssShape
{
    public static readonly Guid Id = new("{8e1498d5-716f-45dd-b2c9-c1331e494e30}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel];

    public ShapeSteelPairUo() : this(new ShapeSteelChannel(), 0) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"2Uo({Subshape.GetDefaultName(f)}) {UnitsStringFormats.Length(Distance):F0}");
}

/// <summary>Pair of rolled angles back to back, open sides facing away.</summary>
public sealed record ShapeSteelPairLt(ShapeSteelAngle Subshape, double Distance, bool ShortLegUp, bool MirrorY) : ICssShape
{
    public static readonly Guid Id = new("{7a6a9ecd-9472-415e-8a06-e3a8fd848cb1}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel];

    public ShapeSteelPairLt() : this(new ShapeSteelAngle(), 0, false, false) { }

    /// <summary>
    /// ShortLegUp and MirrorY are not part of the name. Pairs that differ only in those flags
    /// therefore get the same default name.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) => f.Format($"2Lt({Subshape.GetDefaultName(f)}) {UnitsStringFormats.Length(Distance):F0}");
}

/// <summary>Pair of rolled angles, open sides facing each other.</summary>
public sealed record ShapeSteelPairLu(ShapeSteelAngle Subshape, double Distance, bool ShortLegUp, bool MirrorY) : ICssShape
{
    public static readonly Guid Id = new("{88b0e84d-dbc9-455d-a9c0-62c89b3deb4d}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel];

    public ShapeSteelPairLu() : this(new ShapeSteelAngle(), 0, false, false) { }

    /// <summary>
    /// As with the Lt pair, the orientation flags are left out. Only the Lt or Lu prefix separates
    /// the two arrangements of the same angles at the same distance.
    /// </summary>
    public string GetDefaultName(CssStringFormatter f) => f.Format($"2Lu({Subshape.GetDefaultName(f)}) {UnitsStringFormats.Length(Distance):F0}");
}

/// <summary>T section cut from a rolled I section at the given height.</summary>
public sealed record ShapeSteelTICut(ShapeSteelI Subshape, double Height, bool MirrorY) : ICssShape
{
    public static readonly Guid Id = new("{7566ade3-bfbd-4a7f-b6b2-f3db583fb9f1}");
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Steel];

    public ShapeSteelTICut() : this(new ShapeSteelI(), 0, false) { }

    public string GetDefaultName(CssStringFormatter f) => f.Format($"T({Subshape.GetDefaultName(f)})");
}
