/*
 * String-keyed bag of values shared through a change scope; every key must pass Ensure.NotEmpty,
 * and Set overwrites any earlier value for the key.
 */
using System.Collections.Generic;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Core;

internal class PropertyChangeScope : IPropertyChangeScope
{
	private readonly Dictionary<string, object?> _values = new Dictionary<string, object>();

	/// <summary>
	/// A key stored with null returns null here; defaultValue is used only when the key is absent.
	/// </summary>
	public object? Get(string key, object? defaultValue = null)
	{
		Ensure.NotEmpty(key, "key");
		if (_values.TryGetValue(key, out var value))
		{
			return value;
		}
		return defaultValue;
	}

	public bool TryGet(string key, out object? value)
	{
		Ensure.NotEmpty(key, "key");
		return _values.TryGetValue(key, out value);
	}

	public void Set(string key, object? value)
	{
		Ensure.NotEmpty(key, "key");
		_values[key] = value;
	}
}
