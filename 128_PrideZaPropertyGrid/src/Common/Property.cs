using System;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Common
{
	/// <summary>
	/// One property shown in the grid: an id unique in the grid and the type of its value. Equal
	/// when both match.
	/// </summary>
	public sealed class Property : IEquatable<Property>
	{
		public string Id { get; }

		public Type ValueType { get; }

		public Property(string id, Type valueType)
		{
			Ensure.NotEmpty(id, nameof(id));
			Ensure.NotNull(valueType, nameof(valueType));
			Id = id;
			ValueType = valueType;
		}

		public bool Equals(Property? other) => other is not null && other.Id == Id && other.ValueType == ValueType;

		public override bool Equals(object? obj) => Equals(obj as Property);

		public override int GetHashCode() => HashCode.Combine(Id, ValueType);

		public static bool operator ==(Property? left, Property? right) => left is null ? right is null : left.Equals(right);

		public static bool operator !=(Property? left, Property? right) => !(left == right);

		public override string ToString() => Id;
	}

	/// <summary>
	/// A group of properties; groups nest through <see cref="Parent"/>. <see cref="NoGroup"/> holds
	/// the properties that name no group. Equal by id.
	/// </summary>
	public sealed class Group : IEquatable<Group>
	{
		public static readonly Group NoGroup = new Group("__no_group__");

		public string Id { get; }

		public Group? Parent { get; }

		public Group(string id, Group? parent = null)
		{
			Ensure.NotEmpty(id, nameof(id));
			Id = id;
			Parent = parent;
		}

		public bool Equals(Group? other) => other is not null && other.Id == Id;

		public override bool Equals(object? obj) => Equals(obj as Group);

		public override int GetHashCode() => Id.GetHashCode();

		public static bool operator ==(Group? left, Group? right) => left is null ? right is null : left.Equals(right);

		public static bool operator !=(Group? left, Group? right) => !(left == right);

		public override string ToString() => Id;
	}

	/// <summary>
	/// Order of a node among its siblings; a missing part sorts first.
	/// </summary>
	public sealed class SortingKey
	{
		public static readonly SortingKey Default = new SortingKey(null, null);

		public int? Primary { get; }

		public int? Secondary { get; }

		public SortingKey(int? primary, int? secondary = null)
		{
			Primary = primary;
			Secondary = secondary;
		}
	}

	/// <summary>
	/// What is shown of a group: its title and whether it is visible.
	/// </summary>
	public sealed class GroupMetainfo : IEquatable<GroupMetainfo>
	{
		public string DisplayName { get; }

		public bool IsVisible { get; }

		public GroupMetainfo(string displayName, bool isVisible = true)
		{
			Ensure.NotNull(displayName, nameof(displayName));
			DisplayName = displayName;
			IsVisible = isVisible;
		}

		public GroupMetainfo WithDisplayName(string displayName) => new GroupMetainfo(displayName, IsVisible);

		public GroupMetainfo WithVisibility(bool isVisible) => new GroupMetainfo(DisplayName, isVisible);

		public bool Equals(GroupMetainfo? other) => other is not null && other.DisplayName == DisplayName && other.IsVisible == IsVisible;

		public override bool Equals(object? obj) => Equals(obj as GroupMetainfo);

		public override int GetHashCode() => HashCode.Combine(DisplayName, IsVisible);
	}

	/// <summary>
	/// How a property is presented: its control, group, presented value type, order and the
	/// parameters it starts with.
	/// </summary>
	public sealed class PropertyDescriptor
	{
		public string ControlId { get; }

		public Group Group { get; }

		/// <summary>
		/// Null means the property's own value type.
		/// </summary>
		public Type? PresentedValueType { get; }

		public SortingKey SortingKey { get; }

		public PropertyParameters Parameters { get; }

		public PropertyDescriptor(string controlId, Group group, Type? presentedValueType, SortingKey sortingKey, PropertyParameters parameters)
		{
			ControlId = controlId ?? string.Empty;
			Group = group ?? Group.NoGroup;
			PresentedValueType = presentedValueType;
			SortingKey = sortingKey ?? SortingKey.Default;
			Parameters = parameters ?? PropertyParameters.Empty;
		}

		public PropertyDescriptor WithPresentedValueType(Type presentedValueType)
		{
			return new PropertyDescriptor(ControlId, Group, presentedValueType, SortingKey, Parameters);
		}
	}

	/// <summary>
	/// How a group is presented.
	/// </summary>
	public sealed class GroupDescriptor
	{
		public GroupMetainfo Metainfo { get; }

		public SortingKey SortingKey { get; }

		public bool IsCollapsed { get; }

		public string? AutomationId { get; }

		public GroupDescriptor(GroupMetainfo metainfo, SortingKey sortingKey, bool isCollapsed = false, string? automationId = null)
		{
			Ensure.NotNull(metainfo, nameof(metainfo));
			Metainfo = metainfo;
			SortingKey = sortingKey ?? SortingKey.Default;
			IsCollapsed = isCollapsed;
			AutomationId = automationId;
		}
	}

	/// <summary>
	/// A source of property descriptors; returns null for properties it does not know.
	/// </summary>
	public interface IPropertyMetainfoSource
	{
		PropertyDescriptor? GetPropertyDescriptors(Property property);
	}

	/// <summary>
	/// A source of group descriptors; returns null for groups it does not know.
	/// </summary>
	public interface IGroupMetainfoSource
	{
		GroupDescriptor? GetGroupDescriptors(Group group);
	}
}
