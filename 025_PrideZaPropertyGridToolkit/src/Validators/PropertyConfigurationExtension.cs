/*
 * Fluent helpers that attach validation payloads to a property configuration. Each helper stores
 * its payload under the parameter key that one validator reads, so that validator enforces the
 * rule. Every helper returns the result of WithParameter, so calls can be chained.
 */
using System;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.Toolkit.Validators;

public static class PropertyConfigurationExtension
{
    public static PropertyConfiguration<TType> ShouldBePositive<TType>(this PropertyConfiguration<TType> configuration, bool allowZero = true)
    {
        // This helper always enables the check; only allowZero varies.
        return configuration.WithParameter(PositiveNumberValidator.PositiveNumberValidation, new PositiveNumberValidator.Payload(true, allowZero));
    }

    public static PropertyConfiguration<TType> ShouldBeInRange<TType>(this PropertyConfiguration<TType> configuration, double min, double max, Func<string, string> messageSource, bool excludeMin = false, bool excludeMax = false)
    {
        // excludeMin and excludeMax default to false, so both ends are inclusive unless the caller
        // says otherwise.
        var payload = new RangeValidator.Payload(min, max, excludeMin, excludeMax, messageSource);
        return configuration.WithParameter(RangeValidator.RangeValidation, payload);
    }
    
    /// <summary>
    /// Lower-bound rule: the value must be at least the bound returned by boundGetter, or strictly
    /// above it when excludeExtreme is true.
    /// </summary>
    public static PropertyConfiguration<TType> ShouldBeHigherThan<TType>(this PropertyConfiguration<TType> configuration, Func<object, double> boundGetter, Func<string, string> messageSource, bool excludeExtreme = false, Action<string>? externalCallback = null)
    {
        // Wraps the one-argument message source to fit the two-argument shape; the bound value
        // passed in by the validator is dropped.
        var payload = new DynamicBoundValidationPayload(boundGetter, excludeExtreme, (x, _) => messageSource(x), externalCallback);
        return configuration.WithParameter(DynamicLowerBoundValidator.LowerBoundValidation, payload);
    }
    
    /// <summary>
    /// Here messageSource receives both the display name and the bound, so the message can quote
    /// the limit.
    /// </summary>
    public static PropertyConfiguration<TType> ShouldBeHigherThan<TType>(this PropertyConfiguration<TType> configuration, Func<object, double> boundGetter, Func<string, double, string> messageSource, bool excludeExtreme = false, Action<string>? externalCallback = null)
    {
        var payload = new DynamicBoundValidationPayload(boundGetter, excludeExtreme, messageSource, externalCallback);
        return configuration.WithParameter(DynamicLowerBoundValidator.LowerBoundValidation, payload);
    }
    
    /// <summary>
    /// Uses the parameter-aware message source, which also receives the property's parameters, and
    /// sets no external callback.
    /// </summary>
    public static PropertyConfiguration<TType> ShouldBeHigherThan<TType>(this PropertyConfiguration<TType> configuration, Func<object, double> boundGetter, Func<string, double, PropertyParameters, string> messageSource, bool excludeExtreme = false)
    {
        var payload = new DynamicBoundValidationPayload(boundGetter, excludeExtreme, messageSource, externalCallback: null);
        return configuration.WithParameter(DynamicLowerBoundValidator.LowerBoundValidation, payload);
    }
    
    /// <summary>
    /// Upper-bound rule: the value must be at most the bound, or strictly below it when
    /// excludeExtreme is true.
    /// </summary>
    public static PropertyConfiguration<TType> ShouldBeLowerThan<TType>(this PropertyConfiguration<TType> configuration, Func<object, double> boundGetter, Func<string, string> messageSource, bool excludeExtreme = false, Action<string>? externalCallback = null)
    {
        // Same wrapping as the lower-bound overload, so messageSource never sees the bound.
        var payload = new DynamicBoundValidationPayload(boundGetter, excludeExtreme, (x, _) => messageSource(x), externalCallback);
        return configuration.WithParameter(DynamicUpperBoundValidator.UpperBoundValidation, payload);
    }
    
    public static PropertyConfiguration<TType> ShouldBeLowerThan<TType>(this PropertyConfiguration<TType> configuration, Func<object, double> boundGetter, Func<string, double, string> messageSource, bool excludeExtreme = false, Action<string>? externalCallback = null)
    {
        var payload = new DynamicBoundValidationPayload(boundGetter, excludeExtreme, messageSource, externalCallback);
        return configuration.WithParameter(DynamicUpperBoundValidator.UpperBoundValidation, payload);
    }
    
    public static PropertyConfiguration<TType> ShouldBeLowerThan<TType>(this PropertyConfiguration<TType> configuration, Func<object, double> boundGetter, Func<string, double, PropertyParameters, string> messageSource, bool excludeExtreme = false)
    {
        // Like the lower-bound counterpart, this overload takes no callback and passes null
        // explicitly.
        var payload = new DynamicBoundValidationPayload(boundGetter, excludeExtreme, messageSource, externalCallback: null);
        return configuration.WithParameter(DynamicUpperBoundValidator.UpperBoundValidation, payload);
    }

    /// <summary>
    /// Reuses RangeValidator's payload type but stores it under StringNumbersRangeValidator's key,
    /// so this helper does not set RangeValidation.
    /// </summary>
    public static PropertyConfiguration<TType> StringNumbersShouldBeInRange<TType>(this PropertyConfiguration<TType> configuration, double min, double max, Func<string, string> messageSource, bool excludeMin = false, bool excludeMax = false)
    {
        var payload = new RangeValidator.Payload(min, max, excludeMin, excludeMax, messageSource);
        return configuration.WithParameter(StringNumbersRangeValidator.StringNumbersRangeValidation, payload);
    }

    public static PropertyConfiguration<TType> WithSimpleValueDelegateValidation<TType>(this PropertyConfiguration<TType> configuration, Func<object, bool> validationDelegate, Func<object, string> invalidMessageDelegate)
    {
        // Both delegates are assigned here, so neither init-only property keeps its default!
        // value.
        return configuration.WithParameter(DelegateValidator.SimpleValueDelegateValidation,
            new DelegateValidator.SimpleValueDelegateValidationPayload{ ValidationDelegate = validationDelegate, InvalidMessageCreator = invalidMessageDelegate});
    }
}
