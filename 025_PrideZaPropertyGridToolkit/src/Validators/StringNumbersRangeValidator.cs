using System;
using System.Globalization;
using System.Linq;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;

namespace PrideZa.PropertyGrid.Toolkit.Validators;

/// <summary>
/// Validates a text holding several numbers (such as "0.25 0.5 1"): every one of them must lie in
/// the bounds of the <see cref="StringNumbersRangeValidation"/> payload, and a part that is no
/// number fails. Numbers are separated by white space or semicolons.
/// </summary>
public class StringNumbersRangeValidator : RangeValidator
{
    public static readonly Parameter<Payload> StringNumbersRangeValidation = new("stringnumbers_range_validation");

    private static readonly char[] Separators = { ' ', '\t', '\r', '\n', ';' };

    public override bool IsEnabled(IPropertyServiceContext context)
    {
        return context.Properties.Values.Any(e => e.Parameters.Contains(StringNumbersRangeValidation));
    }

    public override ValidationResult? Validate(IPropertyServiceContext context, Property property, object? value)
    {
        var parameters = context.Properties[property].Parameters;
        if (!parameters.TryGet(StringNumbersRangeValidation, out var payload))
            return null;

        string text = value as string ?? System.Convert.ToString(value, CultureInfo.CurrentCulture) ?? string.Empty;
        bool allInRange = text.Split(Separators, StringSplitOptions.RemoveEmptyEntries)
            .All(x => payload.IsInRange(Convert(x)));
        return allInRange ? ValidationResult.Valid : Invalid(parameters, payload);
    }
}
