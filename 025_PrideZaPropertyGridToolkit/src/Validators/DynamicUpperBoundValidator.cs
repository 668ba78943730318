/*
 * Rejects a property value that rises above a bound computed from each object in the context,
 * using a payload stored on the property.
 */
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;
using System.Linq;

namespace PrideZa.PropertyGrid.Toolkit.Validators;

public class DynamicUpperBoundValidator : RangeValidator
{
    public static readonly Parameter<DynamicBoundValidationPayload> UpperBoundValidation = new("upper_bound_validation");

    public override bool IsEnabled(IPropertyServiceContext context)
    {
        // Enabled only when at least one property in the context carries the upper-bound payload.
        return context.Properties.Values.Any(e => e.Parameters.Contains(UpperBoundValidation));
    }

    public override ValidationResult? Validate(IPropertyServiceContext context, Property property, object? value)
    {
        var parameters = context.Properties[property].Parameters;
        if (!parameters.TryGet(UpperBoundValidation, out var payload))
            return null;

        // Each object yields its own bound, and the first failure ends the loop. An empty object
        // list returns Valid.
        foreach (var obj in context.Objects)
        {
            var input = Convert(value);
            var comparativeValue = payload.BoundGetter(obj);
            var compareValue = input.CompareTo(comparativeValue);

            // Example: bound 5 and value 5 give compareValue 0, which passes when ExcludeExtreme
            // is false and fails when it is true. Value 6 fails either way.
            if ((!payload.ExcludeExtreme && compareValue > 0) ||
                (payload.ExcludeExtreme && compareValue >= 0))
            {
                var displayName = parameters.Get(PropertyParameter.DisplayName, (string?)null);
                // The callback runs before the message is built and gets the display name, which
                // is null when none is set.
                payload.ExternalCallback?.Invoke(displayName!);
                return ValidationResult.Invalid(payload.ParameterAwareMessageSource != null
                                                    ? payload.ParameterAwareMessageSource(displayName!, comparativeValue, parameters)
                                                    : payload.MessageSource!(displayName!, comparativeValue));
            }
        }

        return ValidationResult.Valid;
    }
}
