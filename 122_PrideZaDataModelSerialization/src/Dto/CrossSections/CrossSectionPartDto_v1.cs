using PrideZa.DataModel;
using PrideZa.DataModel.Serialization.Dto;

namespace PrideZa.DataModel.Serialization.Dto.CrossSections;

internal sealed class CrossSectionPartDto_v1 : EntityDto
{
    public override string TypeId => "cross-section-part";

    public override int Version => 1;

    public int PartId { get; set; }
    /// <summary>
    /// Required on restore: the mapper throws DtoFormatException when this is null.
    /// </summary>
    public string Name { get; set; }
    /// <summary>Recorded <c>Shape</c> reference.</summary>
    public Guid? Shape { get; set; }
    /// <summary>Recorded <c>Material</c> reference.</summary>
    public Guid? Material { get; set; }
    public int InsertPointID { get; set; }
    public double OffsetY { get; set; }
    public double OffsetZ { get; set; }
    public double Rotation { get; set; }
    public double InsertionPointRotation { get; set; }
    public bool MirrorY { get; set; }
    public bool MirrorZ { get; set; }
    public double MeshSize { get; set; }
    public bool CustomMeshSize { get; set; }
    public int ZeroPointID { get; set; }
    public int PrevComponentID { get; set; }
    public int NextComponentID { get; set; }
    public int RelatedComponentID { get; set; }
}
