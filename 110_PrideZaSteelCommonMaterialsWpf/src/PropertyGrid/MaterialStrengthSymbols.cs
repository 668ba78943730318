namespace PrideZa.SteelCommon.Materials.Wpf.PropertyGrid;

/// <summary>
/// Per-code strength-symbol constants shown as the symbol of the ultimate (Fu) and
/// yield (Fy) strength rows on the Steel and Welding material grids.
/// </summary>
public static class MaterialStrengthSymbols
{
    // ----- Steel -----

    public const string SteelEnFu = "f_u";
    public const string SteelEnFy = "f_y";

    public const string SteelUsaFu = "f_u";
    public const string SteelUsaFy = "f_y";

    public const string SteelCanFu = "f_u";
    public const string SteelCanFy = "f_y";

    public const string SteelChnFu = "f_u";
    public const string SteelChnFy = "f_y";

    public const string SteelAusFu = "f_u";
    public const string SteelAusFy = "f_y";

    public const string SteelHkgFu = "U_s";
    public const string SteelHkgFy = "Y_s";

    public const string SteelIndFu = "F_u";
    public const string SteelIndFy = "F_y";

    /// <summary>
    /// Multi-letter subscripts are wrapped in parentheses, as here; single-letter ones, as in f_u,
    /// are not.
    /// </summary>
    public const string SteelRusFu = "R_(un)";
    public const string SteelRusFy = "R_(yn)";

    // ----- Welding -----

    public const string WeldingEnFu = "f_u";

    /// <summary>
    /// Welds carry only an ultimate-strength symbol, and China has no welding entry.
    /// </summary>
    public const string WeldingUsaFu = "f_u";

    public const string WeldingCanFu = "X_u";

    public const string WeldingAusFu = "f_(uw)";

    public const string WeldingHkgFu = "U_e";

    public const string WeldingIndFu = "f_u";

    public const string WeldingRusFu = "R_(wun)";
}
