using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Events
{
	/// <summary>
	/// Raised after a value was written into the edited objects and the mutators ran.
	/// </summary>
	public sealed class DataChangedArgs
	{
		/// <summary>
		/// The grid after the change.
		/// </summary>
		public IPropertyServiceContext Context { get; }

		public Property Property { get; }

		public DataChangedArgs(IPropertyServiceContext context, Property property)
		{
			Ensure.NotNull(context, nameof(context));
			Ensure.NotNull(property, nameof(property));
			Context = context;
			Property = property;
		}
	}

	/// <summary>
	/// Raised when a value was refused; nothing was written.
	/// </summary>
	public sealed class ValidationFailedArgs
	{
		public Property Property { get; }

		public object? Value { get; }

		public ValidationResult Validation { get; }

		public ValidationFailedArgs(Property property, object? value, ValidationResult validation)
		{
			Ensure.NotNull(property, nameof(property));
			Ensure.NotNull(validation, nameof(validation));
			Property = property;
			Value = value;
			Validation = validation;
		}

		public IEnumerable<ValidationError> GetAllErrors() => Validation.Errors.AsEnumerable();
	}

	/// <summary>
	/// Raised when writing a value replaced an edited object by a new instance.
	/// </summary>
	public sealed class InstanceChangedArgs
	{
		public object Old { get; }

		public object New { get; }

		public InstanceChangedArgs(object old, object @new)
		{
			Ensure.NotNull(old, nameof(old));
			Ensure.NotNull(@new, nameof(@new));
			Old = old;
			New = @new;
		}
	}

	public interface IPropertyGridEvents
	{
		event Action<DataChangedArgs>? DataChanged;

		event Action<ValidationFailedArgs>? ValidationFailed;

		event Action<InstanceChangedArgs>? InstanceChanged;
	}
}
