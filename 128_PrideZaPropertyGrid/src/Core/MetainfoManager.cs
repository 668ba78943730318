/*
 * Resolves descriptors for properties and groups by asking registered sources in registration
 * order and caching the first non-null answer per key. A cached descriptor is returned from then
 * on, so sources registered later never replace it. Lookup failures are logged and rethrown, and a
 * key with no descriptor throws ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.Diagnostics;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Core;

internal class MetainfoManager
{
	private static readonly IIdeaLogger _logger = IdeaDiagnostics.GetLogger("pg.core.metainfomanager", LoggerCreationOptions.Default);

	private readonly Dictionary<Property, PropertyDescriptor> _propertyDescriptors = new Dictionary<Property, PropertyDescriptor>();

	private readonly Dictionary<Group, GroupDescriptor> _groupDescriptors = new Dictionary<Group, GroupDescriptor>();

	private readonly List<IPropertyMetainfoSource> _propertySources = new List<IPropertyMetainfoSource>();

	private readonly List<IGroupMetainfoSource> _groupSources = new List<IGroupMetainfoSource>();

	internal void Register(IPropertyMetainfoSource metainfoSource)
	{
		// Contains uses the source's Equals, so the same instance registered twice is rejected.
		if (_propertySources.Contains(metainfoSource))
		{
			throw new ArgumentException("This instances has been already registered.");
		}
		_propertySources.Add(metainfoSource);
	}

	internal void Register(IGroupMetainfoSource metainfoSource)
	{
		if (_groupSources.Contains(metainfoSource))
		{
			throw new ArgumentException("This instances has been already registered.");
		}
		_groupSources.Add(metainfoSource);
	}

	internal PropertyDescriptor GetDescriptor(Property property)
	{
		if (_propertyDescriptors.TryGetValue(property, out var value))
		{
			return value;
		}
		try
		{
			// Select is lazy and FirstOrDefault stops at the first non-null result, so sources
			// after the matching one are never queried; an exception leaves nothing cached.
			value = _propertySources.Select((IPropertyMetainfoSource x) => x.GetPropertyDescriptors(property)).FirstOrDefault((PropertyDescriptor? x) => x != null);
		}
		catch (Exception e)
		{
			_logger.LogFailDebug($"Error while getting property descriptor. Property: {property}", e);
			throw;
		}
		if (value == null)
		{
			throw new ArgumentException($"Property descriptor not found. Property: '{property}'", "property");
		}
		// A descriptor without a presented type is given the property's ValueType before caching,
		// so later lookups get the filled-in copy.
		if (value.PresentedValueType == null)
		{
			value = value.WithPresentedValueType(property.ValueType);
		}
		_propertyDescriptors[property] = value;
		return value;
	}

	internal GroupDescriptor GetDescriptor(Group group)
	{
		if (_groupDescriptors.TryGetValue(group, out var value))
		{
			return value;
		}
		try
		{
			value = _groupSources.Select((IGroupMetainfoSource x) => x.GetGroupDescriptors(group)).FirstOrDefault((GroupDescriptor? x) => x != null);
		}
		catch (Exception e)
		{
			_logger.LogFailDebug($"Error while getting group descriptor. Group: {group}", e);
			throw;
		}
		// When no source answers, nothing is cached and the next call asks all sources again.
		if (value != null)
		{
			_groupDescriptors[group] = value;
			return value;
		}
		throw new ArgumentException($"Group descriptor not found. Group: '{group}'", "group");
	}
}
