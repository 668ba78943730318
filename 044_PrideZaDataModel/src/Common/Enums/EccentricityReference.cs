namespace PrideZa.DataModel.Common.Enums;

/// <summary>
/// The axes a member's end eccentricities are given in. The values follow the exchange model's
/// enum, which the source converter casts by number.
/// </summary>
public enum EccentricityReference
{
    /// <summary>The member's own (section) axes at its nodal point.</summary>
    NodalPoint,

    /// <summary>The system the member is specified in.</summary>
    MemberSpecificationSystem,

    /// <summary>The global axes.</summary>
    Global,
}
