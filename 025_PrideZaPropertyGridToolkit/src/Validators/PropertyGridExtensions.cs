using System.Windows.Data;
using PrideZa.PropertyGrid.Builder;

namespace PrideZa.PropertyGrid.Toolkit.Validators;

/// <summary>
/// Extension methods for the Programming PG API.
/// </summary>
public static class PropertyGridExtensions
{
    // Max and min values recognized as limits 
    private const double maxLimit = double.MaxValue;
    /// <summary>
    /// double.Epsilon is the smallest positive double, so an inclusive lower bound there rejects
    /// zero but accepts any positive value. double.MaxValue as the upper bound acts as having no
    /// upper limit.
    /// </summary>
    private const double minLimit = double.Epsilon;

	/// <summary>
	/// Applies validation rule forcing property to be greater than zero.
	/// </summary>
	/// <typeparam name="TType">Property type.</typeparam>
	/// <param name="configuration">Property configuration builder.</param>
	/// <returns>Property configuration builder.</returns>
    public static PropertyConfiguration<TType> ShouldBeGreaterThanZero<TType>(this PropertyConfiguration<TType> configuration)
    {
        // Inclusive range from Epsilon to MaxValue: 0 fails and 1e-300 passes.
        return configuration.ShouldBeInRange(minLimit, maxLimit, _ => ValidationMessagesHelper.GetGreaterThanZeroMessage());
    }

	/// <summary>
	/// Applies validation rule forcing property to be greater or equal to specified value.
	/// </summary>
	/// <typeparam name="TType">Property type.</typeparam>
	/// <param name="configuration">Property configuration builder.</param>
	/// <param name="value">Minimal value for property.</param>
	/// <param name="unitConverter">Converter used to transform message values into correct units.</param>
	/// <returns>Property configuration builder.</returns>
    public static PropertyConfiguration<TType> ShouldBeGreaterThanOrEqualTo<TType>(this PropertyConfiguration<TType> configuration, double value, IValueConverter? unitConverter = null)
    {
        // The lower bound is inclusive: with value 5, the number 5 passes and 4.9 fails.
        return configuration.ShouldBeInRange(value, maxLimit, _ => ValidationMessagesHelper.GetGreaterThanMessage(value, unitConverter));
    }
	/// <summary>
	/// Applies validation rule forcing property to be between specified values. <br />
	/// Values are considered valid when min &lt;= property_value &lt;= max
	/// </summary>
	/// <typeparam name="TType">Property type.</typeparam>
	/// <param name="configuration">Property configuration builder.</param>
	/// <param name="min">Minimal value for property.</param>
	/// <param name="max">Maximal value for property.</param>
	/// <param name="unitConverter">Converter used to transform message values into correct units.</param>
	/// <returns>Property configuration builder.</returns>
    public static PropertyConfiguration<TType> ShouldBeInRangeInclusive<TType>(this PropertyConfiguration<TType> configuration, double min, double max, IValueConverter? unitConverter = null)
    {
        // The converter only changes the message text. Comparisons use min and max exactly as
        // given, in stored units.
        return configuration.ShouldBeInRange(min, max, _ => ValidationMessagesHelper.GetInRangeMessage(min, max, unitConverter));
    }

	/// <summary>
	/// Applies validation rule forcing property to be between specified values. <br />
	/// Values are considered valid when min &lt; property_value &lt; max
	/// </summary>
	/// <typeparam name="TType">Property type.</typeparam>
	/// <param name="configuration">Property configuration builder.</param>
	/// <param name="min">Minimal value for property.</param>
	/// <param name="max">Maximal value for property.</param>
	/// <param name="unitConverter">Converter used to transform message values into correct units.</param>
	/// <returns>Property configuration builder.</returns>
    public static PropertyConfiguration<TType> ShouldBeInRangeExclusive<TType>(this PropertyConfiguration<TType> configuration, double min, double max, IValueConverter? unitConverter = null)
    {
        // With min 0 and max 1, both 0 and 1 fail and 0.5 passes. The exclusion flags are passed
        // separately to the message and to the check, so change both together.
        return configuration.ShouldBeInRange(min, max, _ => ValidationMessagesHelper.GetInRangeMessage(min, max, unitConverter, excludeMin: true, excludeMax: true), excludeMin: true, excludeMax: true);
    }

	/// <summary>
	/// Applies validation rule forcing property to be between specified values. <br />
	/// Values are considered valid when min &lt; property_value &lt;= max
	/// </summary>
	/// <typeparam name="TType">Property type.</typeparam>
	/// <param name="configuration">Property configuration builder.</param>
	/// <param name="min">Minimal value for property.</param>
	/// <param name="max">Maximal value for property.</param>
	/// <param name="unitConverter">Converter used to transform message values into correct units.</param>
	/// <returns>Property configuration builder.</returns>
    public static PropertyConfiguration<TType> ShouldBeInRangeMinExcludedMaxIncluded<TType>(this PropertyConfiguration<TType> configuration, double min, double max, IValueConverter? unitConverter = null)
    {
        // With min 0 and max 1, 0 fails and 1 passes. The flags for the message and for the check
        // must stay in step.
        return configuration.ShouldBeInRange(min, max, _ => ValidationMessagesHelper.GetInRangeMessage(min, max, unitConverter, excludeMin: true, excludeMax: false), excludeMin: true, excludeMax: false);
    }

	/// <summary>
	/// Applies validation rule forcing property to be between specified values. <br />
	/// Values are considered valid when min &lt;= property_value &lt; max
	/// </summary>
	/// <typeparam name="TType">Property type.</typeparam>
	/// <param name="configuration">Property configuration builder.</param>
	/// <param name="min">Minimal value for property.</param>
	/// <param name="max">Maximal value for property.</param>
	/// <param name="unitConverter">Converter used to transform message values into correct units.</param>
	/// <returns>Property configuration builder.</returns>
    public static PropertyConfiguration<TType> ShouldBeInRangeMinIncludedMaxExcluded<TType>(this PropertyConfiguration<TType> configuration, double min, double max, IValueConverter? unitConverter = null)
    {
        // With min 0 and max 1, 0 passes and 1 fails. The flags for the message and for the check
        // must stay in step.
        return configuration.ShouldBeInRange(min, max, _ => ValidationMessagesHelper.GetInRangeMessage(min, max, unitConverter, excludeMin: false, excludeMax: true), excludeMin: false, excludeMax: true);
    }
}
