/*
 * Carries the four caption strings for a capacity chart, compared by value.
 */
namespace PrideZa.Connections.PresentationLogic.Dto;

public record CapacityChartLabels(
    string EpsPlate,
    string DesignLoad,
    string DesignResistance,
    string Load);
