namespace PrideZa.Connections.PresentationLogic.Dto;

/// <summary>
/// Result model for the three-column selection UI.
/// </summary>
public sealed record ThreeColumnSelectionResult(SelectableItem FirstColumn, SelectableItem SecondColumn, SelectableItem ThirdColumn);
