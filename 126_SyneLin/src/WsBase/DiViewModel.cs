using System;
using System.ComponentModel;
using PrideZa.IoC;

namespace SyneLin.WsBase
{
    /// <summary>
    /// The data behind a view model: the view model writes into it, then calls
    /// <see cref="CanUpdate"/>, which passes the written data on to where the wrapper takes it from.
    /// </summary>
    public interface IDiWrapper
    {
        /// <summary>Passes the data written so far on; false when there was nothing to pass.</summary>
        bool CanUpdate();
    }

    /// <summary>
    /// A view model over a data wrapper (<see cref="Wrapper"/>) with the container it resolves its
    /// services from. Without data a new wrapper is created.
    /// </summary>
    public abstract class DiViewModel<T> : INotifyPropertyChanged
        where T : class, IDiWrapper, new()
    {
        protected DiViewModel(IIdeaContainer container, IDiWrapper dataInput)
        {
            Container = container;
            if (dataInput != null && dataInput is not T)
            {
                throw new ArgumentException($"The data of this view model is a {typeof(T).Name}, not a {dataInput.GetType().Name}.", nameof(dataInput));
            }

            Wrapper = (T)dataInput ?? new T();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The container the view model resolves its services from.</summary>
        public IIdeaContainer Container { get; }

        /// <summary>The data behind the view model.</summary>
        public T Wrapper { get; }

        /// <summary>Called when the item behind the view model is deleted.</summary>
        public virtual void AfterDelete()
        {
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
