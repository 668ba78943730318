/*
 * Formats interpolated strings so that values tagged as lengths or angles are scaled before
 * printing. The Length and Angle extensions wrap a double in CssStringFormat; passing such an
 * interpolation to CssStringFormatter.Format routes every hole through the handler, which
 * multiplies tagged values by the formatter's matching coefficient and leaves other values as they
 * are.
 */
using System;
using System.Runtime.CompilerServices;

namespace PrideZa.CssData.Shapes;

public readonly ref struct CssStringFormat
{
    /// <summary>
    /// Result is in specific units.
    /// </summary>
    public enum UnitType
    {
        Length,
        Angle
    }
    public readonly double Value;
    public readonly UnitType Unit;

    public CssStringFormat(double value, UnitType unit)
    {
        Value = value;
        Unit = unit;
    }
}

public static class UnitsStringFormats
{
    public static CssStringFormat Length(this double value) => new CssStringFormat(value, CssStringFormat.UnitType.Length);

    public static CssStringFormat Angle(this double value) => new CssStringFormat(value, CssStringFormat.UnitType.Angle);
}

[InterpolatedStringHandler]
public readonly ref struct CssStringInterpolatedStringHandler
{
    private readonly System.Text.StringBuilder _sb;
    private readonly CssStringFormatter _formatter;

    public CssStringInterpolatedStringHandler(int literalLength, int formattedCount, CssStringFormatter formatter)
    {
        _sb = new System.Text.StringBuilder();
        _formatter = formatter;
    }

    public void AppendLiteral(string str)
    {
        this._sb.Append(str);
    }

    /// <summary>
    /// Tagged values go to the formatter; with a length coefficient of 1000, {0.25.Length():F0}
    /// appends 250.
    /// </summary>
    public void AppendFormatted(CssStringFormat value, string? format = null)
    {
        this._sb.Append(this._formatter.Format(value, format));
    }

    /// <summary>
    /// Untagged doubles are not scaled and use the current culture, so the decimal separator can
    /// differ between machines.
    /// </summary>
    public void AppendFormatted(double value, string? format = null)
    {
        this._sb.Append(value.ToString(format));
    }

    public void AppendFormatted<T>(T value)
    {
        this._sb.Append(value);
    }

    internal string GetFormattedText() => this._sb.ToString();
}

public sealed class CssStringFormatter
{
    public readonly double _lengthCoeff;
    public readonly double _angleCoeff;

    public CssStringFormatter(double lengthCoeff, double angleCoeff)
    {
        this._lengthCoeff = lengthCoeff;
        this._angleCoeff = angleCoeff;
    }

    /// <summary>
    /// The empty argument name refers to this instance, which C# passes to the handler's
    /// constructor so that tagged holes use this formatter's coefficients.
    /// </summary>
    public string Format([InterpolatedStringHandlerArgument("")] ref CssStringInterpolatedStringHandler handler)
        => handler.GetFormattedText();

    public string Format(CssStringFormat value, string? format = null)
        => (value.Value * this.GetCoeff(value.Unit)).ToString(format);

    private double GetCoeff(CssStringFormat.UnitType unit)
    {
        // Any unit outside Length and Angle, such as a cast integer, throws.
        return unit switch
        {
            CssStringFormat.UnitType.Length => _lengthCoeff,
            CssStringFormat.UnitType.Angle => _angleCoeff,
            _ => throw new NotImplementedException()
        };
    }
}
