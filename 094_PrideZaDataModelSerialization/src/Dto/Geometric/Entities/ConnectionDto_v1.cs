/*
 * Serialized form of a geometric connection: its name, its reference point as a nested value, its
 * members and design as ids, and the user paragraph text with a flag excluding it.
 */
namespace PrideZa.DataModel.Serialization.Dto.Geometric.Entities;

internal sealed class ConnectionDto_v1 : EntityDto
{
    public override string TypeId => "geometric-connection";

    public override int Version => 1;

    public string? Name { get; set; }
    /// <summary>Recorded <c>ReferencePoint</c> nested value.</summary>
    public ValueDto? ReferencePoint { get; set; }
    /// <summary>The ids of the connected members.</summary>
    public List<Guid>? Members { get; set; }
    /// <summary>Recorded <c>Design</c> reference.</summary>
    public Guid? Design { get; set; }
    /// <summary>
    /// Nullable, so a connection can be recorded without a topology code.
    /// </summary>
    public ulong? TopologyCode { get; set; }
    public bool BucklingAnalysis { get; set; }
    public string? UserParagraph { get; set; }
    public string? UserParagraphTitle { get; set; }
    public string? UserParagraphSubtitle { get; set; }
    public bool UserParagraphExcluded { get; set; }
}
