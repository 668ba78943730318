/*
 * Checks that a numeric property value is not negative, and optionally not zero, when the property
 * carries an enabled payload. The sign comes from GetSign, which handles a fixed list of numeric
 * types.
 */
using System;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Properties;
using PrideZa.PropertyGrid.Validation;

namespace PrideZa.PropertyGrid.Toolkit.Validators;

public class PositiveNumberValidator : IPropertyValueValidator
{
    public sealed class Payload
    {
        public bool IsEnabled { get; }

        public bool AllowZero { get; }

        /// <summary>
        /// allowZero defaults to true, so only negative values are rejected unless zero is excluded
        /// explicitly.
        /// </summary>
        public Payload(bool isEnabled, bool allowZero = true)
        {
            IsEnabled = isEnabled;
            AllowZero = allowZero;
        }
    }

    public static readonly Parameter<Payload> PositiveNumberValidation = new("positivenumber_validation");

    public bool IsEnabled(IPropertyServiceContext context) => true;


    public ValidationResult? Validate(IPropertyServiceContext context, Property property, object? value)
    {
        var propertyState = context.Properties[property];
        // A missing payload and a disabled one both return null instead of a result.
        if (!propertyState.Parameters.TryGet(PositiveNumberValidation, out var payload) || !payload.IsEnabled)
        {
            return null;
        }

        var sign = GetSign(value);

        // Example: with AllowZero false, 0 gives sign 0 and is rejected; with AllowZero true, 0
        // passes and -1 is rejected.
        if (sign < 0 || (sign == 0 && !payload.AllowZero))
        {
            var displayName = context.Properties[property].Parameters.Get(PropertyParameter.DisplayName, (string?)null);
            return ValidationResult.Invalid(string.Format(Resources.NegativeOrZero, displayName));
        }

        return ValidationResult.Valid;
    }

    public int GetSign(object? val)
    {
        // Return the sign of the number:
        // -1 for negative
        //  0 for zero
        //  1 for positive
        switch (val)
        {
            case double d: return Math.Sign(d);
            case int i: return Math.Sign(i);
            case float f: return Math.Sign(f);
            case decimal dec: return Math.Sign(dec);
            case short s: return Math.Sign(s);
            case byte b: return Math.Sign(b);
            case sbyte sb: return Math.Sign(sb);
        }
        // Null and any type not listed, such as long or string, fall through to 0. They therefore
        // pass when AllowZero is true and fail otherwise.
        return 0;
    }
}
