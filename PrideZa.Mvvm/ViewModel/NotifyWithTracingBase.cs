using System.ComponentModel;
using System.Runtime.CompilerServices;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.Core;

namespace PrideZa.Mvvm.ViewModel;

/// <summary>
/// View-model base raising <see cref="INotifyPropertyChanged.PropertyChanged"/>, each change traced with the
/// view model's type and the property name when trace logging is on.
/// </summary>
public abstract class NotifyWithTracingBase : INotifyPropertyChanged
{
	private static readonly IIdeaLogger Trace = IdeaDiagnostics.GetLogger("PrideZa.Mvvm.ViewModel");

	protected NotifyWithTracingBase(IIdeaStructuredLogger logger)
	{
		Logger = logger;
	}

	/// <summary>The structured logger the view model was made with.</summary>
	protected IIdeaStructuredLogger Logger { get; }

	public event PropertyChangedEventHandler? PropertyChanged;

	/// <summary>
	/// Stores <paramref name="value"/> and raises the change when it differs from the field (default equality);
	/// returns whether it did.
	/// </summary>
	protected virtual bool SetProperty<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
	{
		if (EqualityComparer<T>.Default.Equals(field, value))
		{
			return false;
		}

		field = value;
		RaisePropertyChanged(propertyName);
		return true;
	}

	protected virtual void RaisePropertyChanged([CallerMemberName] string? propertyName = null)
	{
		OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
	}

	protected virtual void OnPropertyChanged(PropertyChangedEventArgs args)
	{
		if (Trace.IsTraceEnabled)
		{
			Trace.LogTrace("{ViewModel}.{Property} changed", GetType().Name, args.PropertyName);
		}

		PropertyChanged?.Invoke(this, args);
	}
}
