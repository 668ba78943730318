using System.Text.Json.Serialization;
using PrideZa.CssData.Shapes;

namespace PrideZa.CssData.Data;

/// <summary>
/// The stored form of a cross-section (see CssInfoSerializer): shape type id, shape, references and
/// rotation; material ids are stored apart from it.
/// </summary>
public sealed class CssObjectData
{
    public Guid ShapeType { get; set; }
    public ICssShape Shape { get; set; } = null!;
    public CssObjectDataRef? Parent { get; set; }
    public CssObjectDataRef? Component { get; set; }
    public double Rotation { get; set; }
}

/// <summary>The stored form of a <see cref="CssRef"/>.</summary>
[JsonPolymorphic]
[JsonDerivedType(typeof(Mprl), "Mprl")]
[JsonDerivedType(typeof(Custom), "Custom")]
public abstract record CssObjectDataRef
{
    private CssObjectDataRef() { }

    public sealed record Mprl(Guid TableId, string ElementName) : CssObjectDataRef
    {
        public Mprl() : this(Guid.Empty, "") { }
    }

    public sealed record Custom(Guid Id, bool IsGeneralCss) : CssObjectDataRef
    {
        public Custom() : this(Guid.Empty, false) { }
    }
}
