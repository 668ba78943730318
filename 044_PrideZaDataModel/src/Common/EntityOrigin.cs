namespace PrideZa.DataModel.Common;

/// <summary>
/// Where an entity such as a material or cross-section came from.
/// </summary>
public enum EntityOrigin
{
    /// <summary>Defined by the user.</summary>
    Custom,

    /// <summary>A generic definition supplied by the application.</summary>
    IdeaGeneric,

    /// <summary>Created by the designer (the check model's own conversion).</summary>
    Designer,
}
