/*
 * Each class is an immutable carrier for the data of one kind of grid event, such as a property's
 * new value or values, a validation result, a new object selection with its refresh mode, a
 * group's collapsed flag or a named signal. Every property is get-only and set once in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;

namespace PrideZa.PropertyGrid.Core;

internal class PropertyValueChangedAction
{
	public Property Property { get; }

	public object? Value { get; }

	public PropertyValueChangedAction(Property property, object? value)
	{
		Property = property;
		Value = value;
	}
}
internal class PropertyValuesChangedAction
{
	public Property Property { get; }

	public object?[] Values { get; }

	public PropertyValuesChangedAction(Property property, object?[] values)
	{
		Property = property;
		Values = values;
	}
}
internal class PropertyValidatedAction
{
	public Property Property { get; }

	public ValidationResult Validation { get; }

	public PropertyValidatedAction(Property property, ValidationResult validation)
	{
		Property = property;
		Validation = validation;
	}
}
internal class SetObjectsAction
{
	public IReadOnlyList<object> Objects { get; }

	public RefreshMode RefreshMode { get; }

	public SetObjectsAction(IEnumerable<object>? objects, RefreshMode refreshMode)
	{
		RefreshMode = refreshMode;
		// A null sequence becomes an empty list, an existing IReadOnlyList is kept by reference so
		// later changes to it show through, and any other sequence is enumerated once into a new
		// list.
		if (objects == null)
		{
			Objects = Array.Empty<object>();
		}
		else if (objects is IReadOnlyList<object> objects2)
		{
			Objects = objects2;
		}
		else
		{
			Objects = objects.ToList();
		}
	}
}
internal class RefreshAction
{
	public RefreshMode RefreshMode { get; }

	public RefreshAction(RefreshMode refreshMode)
	{
		RefreshMode = refreshMode;
	}
}
internal class GroupCollapsedChangedAction
{
	public Group Group { get; }

	public bool IsCollapsed { get; }

	public GroupCollapsedChangedAction(Group group, bool isCollapsed)
	{
		Group = group;
		IsCollapsed = isCollapsed;
	}
}
internal class SignalRaisedAction
{
	public string Signal { get; }

	public SignalRaisedAction(string signal)
	{
		Signal = signal;
	}
}
