using PrideZa.DataModel.Internal;

namespace PrideZa.DataModel.Notifications;

/// <summary>
/// Contains information about updated <see cref="Entity"/>.
/// </summary>
public class EntityUpdates
{
	/// <summary>
	/// Creates the update of the <paramref name="entity"/>, which properties <paramref name="propertiesChanged"/>
	/// gives the names of.
	/// </summary>
	public EntityUpdates(Entity entity, string[] propertiesChanged)
		: this(entity, propertiesChanged, PropertyMask.Of(entity.Descriptor, propertiesChanged))
	{
	}

	/// <summary>
	/// The mask is taken as given. It must describe the same properties as propertiesChanged.
	/// </summary>
	internal EntityUpdates(Entity entity, string[] propertiesChanged, PropertyMask changedMask)
	{
		Entity = entity;
		PropertiesChanged = propertiesChanged;
		ChangedMask = changedMask;
	}

	/// <summary>
	/// Gets the updated entity.
	/// </summary>
	public Entity Entity { get; }

	/// <summary>
	/// Gets the names of changed properties.
	/// </summary>
	public string[] PropertiesChanged { get; }

	internal PropertyMask ChangedMask { get; }
}
