using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Mutators;

namespace PrideZa.PropertyGrid.WsLib.Controls;

/// <summary>
/// Mutator that uses a delegate to provide parameters and an enabling condition.
/// </summary>
public class DelegateMutator : IInitializePropertyMutator
{
	private readonly Func<IEnumerable<(IParameter Parameter, object? Value)>> _parametersDelegate;
	private readonly Func<IPropertyServiceContext, bool>? _isEnabled;

	/// <summary>
	/// Initializes a new instance of the <see cref="DelegateMutator"/> class.
	/// </summary>
	/// <param name="parametersDelegate">
	/// Function that supplies the parameters to apply. The default method getter is called each time <see cref="OnInitialize"/> is executed.
	/// </param>
	/// <param name="isEnabled">
	/// Optional function that controls whether the mutator participates in execution.
	/// When <c>null</c> the mutator is always enabled.
	/// </param>
	/// <exception cref="ArgumentNullException">
	/// Thrown when <paramref name="parametersDelegate"/> is <c>null</c>.
	/// </exception>
	public DelegateMutator(
		Func<IEnumerable<(IParameter Parameter, object? Value)>> parametersDelegate,
		Func<IPropertyServiceContext, bool>? isEnabled = null)
	{
		_parametersDelegate = parametersDelegate ?? throw new ArgumentNullException(nameof(parametersDelegate));
		_isEnabled = isEnabled;
	}
	
	/// <inheritdoc />
	public bool IsEnabled(IPropertyServiceContext context)
	{
		// If no condition is supplied assume the mutator is always enabled.
		return _isEnabled?.Invoke(context) ?? true;
	}
	
	/// <inheritdoc />
	public IPropertyMutatorOutput OnInitialize(IPropertyServiceContext context)
	{
		// An empty parameter sequence yields an empty output.
		PropertyMutatorOutput output = new PropertyMutatorOutput();

		// Invoke the delegate each time the method is executed so the latest values can be retrieved.
		IEnumerable<(IParameter Parameter, object? Value)> parameters = _parametersDelegate();

		if (parameters.Any())
		{
			foreach ((IParameter parameter, object? value) in parameters)
				output.ModifyAll(parameter, value);
		}

		return output;
	}
}
