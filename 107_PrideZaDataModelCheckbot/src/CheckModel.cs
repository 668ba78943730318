using System.Text;
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Geometric;
using PrideZa.DataModel.Source.Analytical;
using PrideZa.DataModel.Source.Physical;

namespace PrideZa.DataModel.Checkbot;

#nullable enable
/// <summary>
/// Describes complete semi layered model.
/// Master model for CheckBot transformations
/// </summary>
public record CheckModel : Entity
{
    /// <summary>
    /// Held in a plain field instead of going through SetRef like the other members. This is why
    /// GetHashCode adds it explicitly and PrintMembers prints it through its own ToString.
    /// </summary>
    private readonly ModelAlignmentSettings alignment;

    /// <summary>
    /// The source analytical calculation model.
    /// </summary>
    [Aggregate]
    public SourceModelAnalytical AnalyticalSource
    {
        get => GetRefNullable<SourceModelAnalytical>();
        init => SetRef(value);
    }

    /// <summary>
    /// The source physical model.
    /// </summary>
    [Aggregate]
    public SourceModelPhysical PhysicalSource
    {
        get => GetRefNullable<SourceModelPhysical>();
        init => SetRef(value);
    }

    /// <summary>
    /// The geometric model used for the connection checks.
    /// </summary>
    [Loose]
    public GeometricModel CheckGeometry
    {
        get => GetRefNullable<GeometricModel>();
        init => SetRef(value);
    }

    /// <summary>
    /// Mapping between the geometric model and the physical source.
    /// </summary>
    [Loose]
    public Mapping.GeometricToPhysical.EntitiesMapping GeometricToPhysicalMap
    {
        get => GetRefNullable<Mapping.GeometricToPhysical.EntitiesMapping>();
        init => SetRef(value);
    }

    /// <summary>
    /// Mapping between the geometric model and the analytical source.
    /// </summary>
    [Loose]
    public Mapping.GeometricToAnalytical.EntitiesMapping GeometricToAnalyticalMap
    {
        get => GetRefNullable<Mapping.GeometricToAnalytical.EntitiesMapping>();
        init => SetRef(value);
    }

    /// <summary>
    /// Mapping between the physical source and the analytical source.
    /// </summary>
    [Loose]
    public Mapping.PhysicalToAnalytical.EntitiesMapping PhysicalToAnalyticalMap
    {
        get => GetRefNullable<Mapping.PhysicalToAnalytical.EntitiesMapping>();
        init => SetRef(value);
    }

    /// <summary>
    /// The connection checks.
    /// </summary>
    [Aggregate]
    public required EntityDictionary<Geometric.Entities.Connection, ConnectionCheck> ConnectionChecks
    {
        get => GetRefDictionary<Geometric.Entities.Connection, ConnectionCheck>();
        init => SetRefDictionary(value);
    }

    /// <summary>
    /// The result classes that are used within the model.
    /// </summary>
    [Aggregate]
    public required EntityList<ResultClass> ResultClasses
    {
        get => GetRefList<ResultClass>();
        init => SetRefList(value);
    }

    /// <summary>
    /// If there are attributes resulting from CustomConversion, then these were used and should be in a given order.
    /// If empty, then applications were not customized.
    /// </summary>
    [Aggregate]
    public EntityList<CustomConversionApplication> CustomConversionApplications
    {
        get => GetRefList<CustomConversionApplication>();
        init => SetRefList(value);
    }

    /// <summary>
    /// Model alignment settings.
    /// </summary>
    public ModelAlignmentSettings Alignment
    {
        get => alignment;
        init => alignment = value;
    }

    /// <inheritdoc />
    public override string ToString()
    {
        var sb = new StringBuilder();

        sb.Append(nameof(CheckModel));
        sb.Append(" { ");

        // PrintMembers here always returns true, so a space is always written before the closing
        // brace: "CheckModel { ..., Alignment = ... }".
        if (PrintMembers(sb))
        {
            sb.Append(' ');
        }

        sb.Append('}');

        return sb.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        // A true result from the base means it already wrote members, so a separator is needed
        // before AnalyticalSource.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        builder.Append("AnalyticalSource = ");
        // The cast picks the object overload of Append, which writes nothing for a null reference.
        // An unset reference therefore prints as an empty value, as in "PhysicalSource = ,".
        builder.Append((object?)AnalyticalSource);
        builder.Append(", PhysicalSource = ");
        builder.Append((object?)PhysicalSource);
        builder.Append(", CheckGeometry = ");
        builder.Append((object?)CheckGeometry);
        builder.Append(", GeometricToPhysicalMap = ");
        builder.Append((object?)GeometricToPhysicalMap);
        builder.Append(", GeometricToAnalyticalMap = ");
        builder.Append((object?)GeometricToAnalyticalMap);
        builder.Append(", PhysicalToAnalyticalMap = ");
        builder.Append((object?)PhysicalToAnalyticalMap);
        builder.Append(", ConnectionChecks = ");
        builder.Append((object?)ConnectionChecks);
        builder.Append(", ResultClasses = ");
        builder.Append((object?)ResultClasses);
        builder.Append(", CustomConversionApplications = ");
        builder.Append((object?)CustomConversionApplications);
        builder.Append(", Alignment = ");
        builder.Append(Alignment.ToString());

        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Mixes the base hash with the alignment hash using the multiplier -1521134295. The
        // multiplication wraps on overflow in the default unchecked context. Only the alignment is
        // added here; the reference-backed members are not.
        return base.GetHashCode() * -1521134295 + EqualityComparer<ModelAlignmentSettings>.Default.GetHashCode(alignment);
    }
}
