/*
 * Contract for a presenter view model, extending IDestroyable, that is handed its
 * IPropertyPresenterStore of T through SetStore.
 */
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.Presentation.Properties;

namespace PrideZa.PropertyGrid.Toolkit.Mvvm
{
    public interface IPropertyPresenterViewModel<T> : IDestroyable
    {
        /// <summary>
        /// To be invoked always by DEV !!!!
        /// </summary>
        void SetStore(IPropertyPresenterStore<T> store);
    }
}
