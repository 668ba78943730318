/*
 * Publishes three histograms on one static meter: delivery time and routing time in milliseconds,
 * and the number of entities a commit touched. NotificationManager calls Record once per non-empty
 * commit whose handlers all complete without an exception, so each call carries the measurements
 * of one commit.
 */
using System.Diagnostics.Metrics;

namespace PrideZa.DataModel.Notifications;

/// <summary>
/// Measurements published by notification delivery.
/// </summary>
public static class NotificationMetrics
{
    /// <summary>
    /// The name of the meter the instruments belong to.
    /// </summary>
    public const string MeterName = "PrideZa.DataModel.Notifications";

    public const string DeliveryInstrumentName = "notifications.delivery.duration";

    public const string RoutingInstrumentName = "notifications.routing.duration";

    public const string ChangesInstrumentName = "notifications.changes";

    private static readonly Meter Meter = new(MeterName);

    private static readonly Histogram<double> Delivery = Meter.CreateHistogram<double>(
        DeliveryInstrumentName, unit: "ms",
        description: "Time from a commit reaching its subscribers to the last handler finishing.");

    private static readonly Histogram<double> Routing = Meter.CreateHistogram<double>(
        RoutingInstrumentName, unit: "ms",
        description: "Time a delivery spent deciding which subscriber gets which change.");

    private static readonly Histogram<int> Changes = Meter.CreateHistogram<int>(
        ChangesInstrumentName, unit: "{entity}",
        description: "Entities a commit added, updated or removed.");

    /// <summary>
    /// Each instrument records only while Enabled, that is while some listener observes it, so an
    /// instrument nobody collects costs no recording.
    /// </summary>
    internal static void Record(TimeSpan delivery, TimeSpan routing, int changes)
    {
        if (Routing.Enabled)
        {
            Routing.Record(routing.TotalMilliseconds);
        }
        if (Changes.Enabled)
        {
            Changes.Record(changes);
        }
        if (Delivery.Enabled)
        {
            Delivery.Record(delivery.TotalMilliseconds);
        }
    }
}
