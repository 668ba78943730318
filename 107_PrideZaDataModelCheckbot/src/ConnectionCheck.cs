using System.Text;
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;

namespace PrideZa.DataModel.Checkbot;

/// <summary>
/// One connection check status
/// </summary>
public record ConnectionCheck : Entity
{
    /// <summary>
    /// Gets or initializes <see cref="Connection"/>.
    /// </summary>
    [Reference]
    public Geometric.Entities.Connection Connection
    {
        get => GetRef<Geometric.Entities.Connection>();
        init => SetRef(value);
    }

    /// <summary>
    /// Gets or initializes <see cref="Results"/>.
    /// </summary>
    [Aggregate]
    public required EntityDictionary<ConnectionAnalysisType, ConnectionCheckResult> Results
    {
        get => GetRefDictionary<ConnectionAnalysisType, ConnectionCheckResult>();
        init => SetRefDictionary(value);
    }

    /// <summary>
    /// Gets or initializes <see cref="ResultClass"/>.
    /// </summary>
    [Loose]
    public ResultClass ResultClass
    {
        get => GetRefNullable<ResultClass>();
        init => SetRef(value);
    }

    /// <summary>
    /// Gets the load effects that were deselected in the Connection project for this connection.
    /// The deselected load effects will not be used in CheckBot model.
    /// </summary>
    public IReadOnlyList<string> DeselectedLoadEffects { get; init; } = Array.Empty<string>();

    /// <summary>
    /// Connection project settings serialized to JSON (JsonSaveUtil.GetString).
    /// </summary>
    public string ProjectSettingsSerialization { get; init; }

    /// <summary>
    /// Gets a value indicating whether <see cref="IdentificationName"/>, <see cref="IdentificationNumber"/>, <see cref="IdentificationAuthor"/>,
    /// <see cref="IdentificationDescription"/>, <see cref="IdentificationDate"/> properties are shared among all connection checks in CheckBot model.
    /// </summary>
    public bool IdentificationShared { get; init; }

    /// <summary>
    /// Gets the complete connection name.
    /// </summary>
    public string IdentificationName { get; init; }

    /// <summary>
    /// Gets the connection unique number.
    /// </summary>
    public string IdentificationNumber { get; init; }

    /// <summary>
    /// Gets the connection author, eg. Reviewed By, Approved By, Design by,  ...
    /// </summary>
    public string IdentificationAuthor { get; init; }

    /// <summary>
    /// Gets a description of the connection.
    /// </summary>
    public string IdentificationDescription { get; init; }

    /// <summary>
    /// Gets identification date (<see cref="DateTime"/>).
    /// </summary>
    public DateTime? IdentificationDate { get; init; }

    /// <inheritdoc />
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append(nameof(ConnectionCheck));
        sb.Append(" { ");
        // PrintMembers always returns true here, so the output always has a space before the
        // closing brace: "ConnectionCheck { ... }".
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
        // before Connection.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        builder.Append("Connection = ");
        builder.Append(Connection);
        builder.Append(", Results = ");
        builder.Append(Results);
        builder.Append(", ResultClass = ");
        builder.Append(ResultClass);
        builder.Append(", DeselectedLoadEffects = ");
        // Append(object) writes the list's ToString, which for the default empty array is its type
        // name rather than the deselected names.
        builder.Append(DeselectedLoadEffects);
        builder.Append(", ProjectSettingsSerialization = ");
        builder.Append(ProjectSettingsSerialization);
        builder.Append(", IdentificationShared = ");
        builder.Append(IdentificationShared);
        builder.Append(", IdentificationName = ");
        builder.Append(IdentificationName);
        builder.Append(", IdentificationNumber = ");
        builder.Append(IdentificationNumber);
        builder.Append(", IdentificationAuthor = ");
        builder.Append(IdentificationAuthor);
        builder.Append(", IdentificationDescription = ");
        builder.Append(IdentificationDescription);
        builder.Append(", IdentificationDate = ");
        // A null date writes nothing; otherwise the date is formatted with the current culture.
        builder.Append(IdentificationDate);
        return true;
    }

    /// <summary>
    /// Folds in only the plain value properties, in declaration order, with the multiplier
    /// -1521134295. Connection, Results and ResultClass are left out. The load effect list is
    /// hashed by reference, so two checks holding equal names in different list instances will
    /// usually hash differently. Null strings and a null date each contribute 0, and overflow wraps
    /// in the default unchecked context.
    /// </summary>
    public override int GetHashCode()
    {
        return (((((((base.GetHashCode() * -1521134295 + EqualityComparer<IReadOnlyList<string>>.Default.GetHashCode(DeselectedLoadEffects)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ProjectSettingsSerialization)) * -1521134295 + EqualityComparer<bool>.Default.GetHashCode(IdentificationShared)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(IdentificationName)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(IdentificationNumber)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(IdentificationAuthor)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(IdentificationDescription)) * -1521134295 + EqualityComparer<DateTime?>.Default.GetHashCode(IdentificationDate);
    }
}
