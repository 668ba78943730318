/*
 * The enum converters of the load converters. Each maps a value of the interchange loading model
 * to the internal member of the same meaning by an explicit case, and throws for a value it has
 * no counterpart for, as LoadCaseSubTypeConverter does.
 */
using PrideZa.DataModel.Source.Analytical;
using RsLoading = SyneLin.OpenModel.Loading;

namespace PrideZa.DataModel.Converters.Source.Analytical;

/// <summary>
/// The interchange members carry a "type" prefix (typePermanent) that the internal names drop. The
/// mapping goes by member, not by numeric value, so reordering either enum leaves results
/// unchanged.
/// </summary>
public class LoadCaseTypeConverter
{
	/// <summary>
	/// The discard arm catches any value outside the four listed, including a number cast to the
	/// enum. For example, (RsLoading.LoadCaseType)7 throws with "detected: 7.", since an undefined
	/// enum value prints as its number.
	/// </summary>
	public LoadCaseType Convert(RsLoading.LoadCaseType source) => source switch
	{
		RsLoading.LoadCaseType.typePermanent => LoadCaseType.Permanent,
		RsLoading.LoadCaseType.typeVariable => LoadCaseType.Variable,
		RsLoading.LoadCaseType.typeAccidental => LoadCaseType.Accidental,
		RsLoading.LoadCaseType.typeDesign => LoadCaseType.Design,
		_ => throw new NotImplementedException($"Unsupported value of '{nameof(RsLoading.LoadCaseType)}' detected: {source}."),
	};
}

/// <summary>
/// Used by LoadGroupConverter for GroupType. Seismic is mapped here, though LoadCaseTypeConverter
/// has no Seismic arm.
/// </summary>
public class LoadGroupTypeConverter
{
	public LoadGroupType Convert(RsLoading.LoadGroupType source) => source switch
	{
		RsLoading.LoadGroupType.Permanent => LoadGroupType.Permanent,
		RsLoading.LoadGroupType.Variable => LoadGroupType.Variable,
		RsLoading.LoadGroupType.Accidental => LoadGroupType.Accidental,
		RsLoading.LoadGroupType.Seismic => LoadGroupType.Seismic,
		_ => throw new NotImplementedException($"Unsupported value of '{nameof(RsLoading.LoadGroupType)}' detected: {source}."),
	};
}

/// <summary>
/// Used by LoadGroupConverter. The source enum is named Relation while the target is
/// LoadGroupRelation.
/// </summary>
public class LoadGroupRelationConverter
{
	public LoadGroupRelation Convert(RsLoading.Relation source) => source switch
	{
		RsLoading.Relation.Standard => LoadGroupRelation.Standard,
		RsLoading.Relation.Exclusive => LoadGroupRelation.Exclusive,
		RsLoading.Relation.Together => LoadGroupRelation.Together,
		_ => throw new NotImplementedException($"Unsupported value of '{nameof(RsLoading.Relation)}' detected: {source}."),
	};
}

/// <summary>
/// Shared by the point and surface load converters. Only Global and Local are mapped, so any
/// further system fails both converters.
/// </summary>
public class LoadCoordSystemConverter
{
	public LoadCoordSystem Convert(RsLoading.LoadCoordSystem source) => source switch
	{
		RsLoading.LoadCoordSystem.Global => LoadCoordSystem.Global,
		RsLoading.LoadCoordSystem.Local => LoadCoordSystem.Local,
		_ => throw new NotImplementedException($"Unsupported value of '{nameof(RsLoading.LoadCoordSystem)}' detected: {source}."),
	};
}

/// <summary>
/// Used by LoadCombinationConverter for TypeOfCombination. The four kinds map one to one by name.
/// </summary>
public class LoadCombinationTypeConverter
{
	public LoadCombinationType Convert(RsLoading.CombinationType source) => source switch
	{
		RsLoading.CombinationType.Ultimate => LoadCombinationType.Ultimate,
		RsLoading.CombinationType.Serviceability => LoadCombinationType.Serviceability,
		RsLoading.CombinationType.Accidental => LoadCombinationType.Accidental,
		RsLoading.CombinationType.Seismic => LoadCombinationType.Seismic,
		_ => throw new NotImplementedException($"Unsupported value of '{nameof(RsLoading.CombinationType)}' detected: {source}."),
	};
}

/// <summary>
/// Used by LoadCombinationConverter for CalculationType. Only Linear and Envelope pass; anything
/// else throws NotImplementedException.
/// </summary>
public class LoadCombinationCalcTypeConverter
{
	public LoadCombinationCalcType Convert(RsLoading.CombinationCalculationType source) => source switch
	{
		RsLoading.CombinationCalculationType.Linear => LoadCombinationCalcType.Linear,
		RsLoading.CombinationCalculationType.Envelope => LoadCombinationCalcType.Envelope,
		_ => throw new NotImplementedException($"Unsupported value of '{nameof(RsLoading.CombinationCalculationType)}' detected: {source}."),
	};
}
