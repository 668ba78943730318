/*
 * Holds the settings read by the dynamic lower- and upper-bound validators. These are a getter
 * that derives the bound from each inspected object, whether a value equal to the bound fails, an
 * optional callback, and one of two message builders.
 */
using PrideZa.PropertyGrid.Common;
using System;

namespace PrideZa.PropertyGrid.Toolkit.Validators;

public sealed class DynamicBoundValidationPayload
{
    /// <summary>
    /// True rejects a value equal to the bound; false lets it pass.
    /// </summary>
    public bool ExcludeExtreme { get; }

    public Func<string, double, string>? MessageSource { get; }

    public Func<string, double, PropertyParameters, string>? ParameterAwareMessageSource { get; }

    public Func<object, double> BoundGetter { get; }

    public Action<string>? ExternalCallback { get; }

    /// <summary>
    /// Each constructor sets one message source and leaves the other null; the validators use
    /// ParameterAwareMessageSource whenever it is set.
    /// </summary>
    public DynamicBoundValidationPayload(
        Func<object, double> boundGetter,
        bool excludeExtreme,
        Func<string, double, string> messageSource,
        Action<string>? externalCallback = null)
    {
        BoundGetter = boundGetter;
        ExcludeExtreme = excludeExtreme;
        MessageSource = messageSource;
        ExternalCallback = externalCallback;
    }
    
    public DynamicBoundValidationPayload(
        Func<object, double> boundGetter,
        bool excludeExtreme,
        Func<string, double, PropertyParameters, string> parameterAwareMessageSource,
        Action<string>? externalCallback = null)
    {
        BoundGetter = boundGetter;
        ExcludeExtreme = excludeExtreme;
        ParameterAwareMessageSource = parameterAwareMessageSource;
        ExternalCallback = externalCallback;
    }
}
