namespace PrideZa.Connections.PresentationLogic.Dto;

/// <summary>
/// Selectable item with an identifier and a name.
/// </summary>
public sealed record SelectableItem(int Id, string Name);
