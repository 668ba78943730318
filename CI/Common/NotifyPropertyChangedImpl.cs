using System.ComponentModel;

namespace CI.Common
{
	/// <summary>
	/// Base of view models: raises <see cref="PropertyChanged"/> for a named property.
	/// </summary>
	public abstract class NotifyPropertyChangedImpl : INotifyPropertyChanged
	{
		/// <inheritdoc/>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>Tells the listeners that the property <paramref name="propertyName"/> changed.</summary>
		protected void RaisePropertyChanged(string propertyName)
			=> PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}
}
