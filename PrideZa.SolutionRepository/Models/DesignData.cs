namespace PrideZa.SolutionRepository.Models;

/// <summary>
/// The design coding of a connection's anchor design, as ids of the Elteza code lists: region,
/// design type, concrete design standard, design method group and steel guideline. Two values are
/// equal when all five ids are equal.
/// </summary>
public sealed record DesignData(
    int Region,
    int DesignType,
    int DesignStandard,
    int DesignMethodGroup,
    int SteelGuideline);
