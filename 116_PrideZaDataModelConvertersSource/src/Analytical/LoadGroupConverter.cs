/*
 * Builds an internal load group from an interchange one: its name, kind and relation.
 */
using PrideZa.DataModel.Source.Analytical;
using OldEntities = PrideZa.DataModel.Entity;
using RsModel = SyneLin.OpenModel;

namespace PrideZa.DataModel.Converters.Source.Analytical;

/// <summary>
/// Builds a new LoadGroup from the name and two enum fields only. GroupType and Relation go through
/// converters that throw NotImplementedException for a value they have no arm for, so such a value
/// aborts the conversion of this group.
/// </summary>
public class LoadGroupConverter : ModelItemConverter<RsModel.Loading.LoadGroup, RsModel.OpenElementId, LoadGroup, OldEntities>
{
	private readonly LoadGroupTypeConverter _typeConverter;
	private readonly LoadGroupRelationConverter _relationConverter;

	public LoadGroupConverter(LoadGroupTypeConverter typeConverter, LoadGroupRelationConverter relationConverter)
	{
		_typeConverter = typeConverter;
		_relationConverter = relationConverter;
	}

	protected override OldEntities ConvertInternal(IConverterContext<RsModel.OpenElementId, OldEntities> ctx, RsModel.OpenElementId obj, object? additionalData = null)
	{
		// A null obj reaches the throw. An obj of another type fails the cast itself with
		// InvalidCastException before the null test runs.
		var source = (RsModel.Loading.LoadGroup)obj ?? throw new ArgumentNullException(nameof(obj));
		return new LoadGroup
		{
			Name = source.Name,
			GroupType = _typeConverter.Convert(source.GroupType),
			Relation = _relationConverter.Convert(source.Relation),
		};
	}
}
