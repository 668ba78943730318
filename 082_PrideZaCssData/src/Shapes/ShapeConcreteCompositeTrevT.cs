/*
 * Describes a composite concrete cross-section as an immutable record of thirteen dimensions and
 * two integer phase numbers, compared by value over all fifteen properties. Its static identifier
 * and two concrete material slots are shared by the type and take no part in equality or
 * with-expression copies.
 */
using System;

namespace PrideZa.CssData.Shapes;

public sealed record ShapeConcreteCompositeTrevT(double Bbf, double Bbfh, double Bbfh2, double Hbf, double Hbf2, double Hbf3, double Bw, double H2, double Hc, double Hn, double Bn, double L, double R, int Phase1, int Phase2) : ICssShape
{
    public static readonly Guid Id = Guid.Parse("{95952344-e82c-4a4c-9563-5ce58b6b02d1}");
    public static readonly string TypeName = ""; 
    public string GetDefaultName(CssStringFormatter f) => "Cross-Section";
    public static readonly MaterialSlotType[] MaterialSlots = [MaterialSlotType.Concrete, MaterialSlotType.Concrete];
    
    public double Bbf { get; init; } = Bbf;
    public double Bbfh { get; init; } = Bbfh;
    public double Bbfh2 { get; init; } = Bbfh2;
    public double Hbf { get; init; } = Hbf;
    public double Hbf2 { get; init; } = Hbf2;
    public double Hbf3 { get; init; } = Hbf3;
    public double Bw { get; init; } = Bw;
    public double H2 { get; init; } = H2;
    public double Hc { get; init; } = Hc;
    public double Hn { get; init; } = Hn;
    public double Bn { get; init; } = Bn;
    public double L { get; init; } = L;
    public double R { get; init; } = R;
    public int Phase1 { get; init; } = Phase1;
    public int Phase2 { get; init; } = Phase2;

    /// <summary>
    /// The parameterless form leaves every dimension and Phase1 at 0 but sets Phase2 to 1. Such an
    /// instance therefore differs from one built with all zeros.
    /// </summary>
    public ShapeConcreteCompositeTrevT()
        : this(default, default, default, default, default, default, 
              default, default, default, default, default, 
              default, default, default, 1) 
    { }
}
