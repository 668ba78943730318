using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace PrideZa.NotificationBase.Vm;

/// <summary>
/// View-model base raising <see cref="INotifyPropertyChanged.PropertyChanged"/> when a property changes.
/// </summary>
public abstract class BindableBase : INotifyPropertyChanged
{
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
		PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}
}
