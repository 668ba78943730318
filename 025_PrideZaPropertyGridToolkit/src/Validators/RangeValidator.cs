using System;
using System.Globalization;
using System.Linq;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Validation;

namespace PrideZa.PropertyGrid.Toolkit.Validators;

/// <summary>
/// Refuses a number outside the bounds of the <see cref="RangeValidation"/> payload the property
/// carries. Properties without the payload get null.
/// </summary>
public class RangeValidator : IPropertyValueValidator
{
    /// <summary>
    /// Fixed bounds; ExcludeMin and ExcludeMax make the bound values themselves invalid. The
    /// message source gets the property's display name.
    /// </summary>
    public sealed class Payload
    {
        public double Min { get; }

        public double Max { get; }

        public bool ExcludeMin { get; }

        public bool ExcludeMax { get; }

        public Func<string, string> MessageSource { get; }

        public Payload(double min, double max, bool excludeMin, bool excludeMax, Func<string, string> messageSource)
        {
            Min = min;
            Max = max;
            ExcludeMin = excludeMin;
            ExcludeMax = excludeMax;
            MessageSource = messageSource;
        }

        /// <summary>
        /// NaN, the value of something that is no number, is never in range.
        /// </summary>
        public bool IsInRange(double value)
        {
            int toMin = value.CompareTo(Min);
            int toMax = value.CompareTo(Max);
            bool aboveMin = ExcludeMin ? toMin > 0 : toMin >= 0;
            bool belowMax = ExcludeMax ? toMax < 0 : toMax <= 0;
            return !double.IsNaN(value) && aboveMin && belowMax;
        }
    }

    public static readonly Parameter<Payload> RangeValidation = new("range_validation");

    /// <summary>
    /// Enabled only while at least one property carries a range payload.
    /// </summary>
    public virtual bool IsEnabled(IPropertyServiceContext context)
    {
        return context.Properties.Values.Any(e => e.Parameters.Contains(RangeValidation));
    }

    public virtual ValidationResult? Validate(IPropertyServiceContext context, Property property, object? value)
    {
        var parameters = context.Properties[property].Parameters;
        if (!parameters.TryGet(RangeValidation, out var payload))
            return null;

        return payload.IsInRange(Convert(value)) ? ValidationResult.Valid : Invalid(parameters, payload);
    }

    /// <summary>
    /// The message of <paramref name="payload"/> for the property's display name.
    /// </summary>
    protected static ValidationResult Invalid(PropertyParameters parameters, Payload payload)
    {
        var displayName = parameters.Get(PropertyParameter.DisplayName, (string?)null);
        return ValidationResult.Invalid(payload.MessageSource(displayName!));
    }

    /// <summary>
    /// The edited value as a number: numbers and enums as they are, text read in the current
    /// culture; anything else (null included) is NaN.
    /// </summary>
    protected static double Convert(object? value)
    {
        switch (value)
        {
            case null:
                return double.NaN;
            case double d:
                return d;
            case string text:
                return double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out var parsed) ? parsed : double.NaN;
            case IConvertible convertible:
                try
                {
                    return convertible.ToDouble(CultureInfo.InvariantCulture);
                }
                catch (Exception e) when (e is InvalidCastException or FormatException or OverflowException)
                {
                    return double.NaN;
                }
            default:
                return double.NaN;
        }
    }
}
