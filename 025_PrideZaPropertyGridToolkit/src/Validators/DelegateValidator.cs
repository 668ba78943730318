/*
 * Runs a per-property predicate stored as a parameter. A property without the payload yields null;
 * for any other property, the delegate decides, and a failing value gets a message built from that
 * same value.
 */
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Validation;
using System;

namespace PrideZa.PropertyGrid.Toolkit.Validators;

public class DelegateValidator : IPropertyValueValidator
{
    public record SimpleValueDelegateValidationPayload
    {
        public Func<object?, bool> ValidationDelegate { get; init; } = default!;
        public Func<object?, string> InvalidMessageCreator { get; init; } = default!;
    }

    public static readonly Parameter<SimpleValueDelegateValidationPayload> SimpleValueDelegateValidation = new("simple_value_delagate_validation");

    /// <summary>
    /// Always enabled, because the per-property check happens inside Validate.
    /// </summary>
    public bool IsEnabled(IPropertyServiceContext context) => true;

    public ValidationResult? Validate(IPropertyServiceContext context, Property property, object? value)
    {
        var propertyState = context.Properties[property];
        if (!propertyState.Parameters.TryGet(SimpleValueDelegateValidation, out var payload))
            return null;

        // Both delegates receive the raw value, which may be null.
        return payload.ValidationDelegate(value) ? ValidationResult.Valid : ValidationResult.Invalid(payload.InvalidMessageCreator(value));
    }
}
