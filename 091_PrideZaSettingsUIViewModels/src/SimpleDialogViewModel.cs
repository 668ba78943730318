/*
 * Holds a title, a list of string choices and the chosen entry for a simple pick-one dialog,
 * raising change notifications through SetProperty.
 */
namespace PrideZa.SettingsUI.ViewModels
{
    using PrideZa.NotificationBase.Vm;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    public class SimpleDialogViewModel : BindableBase
    {
        private string title;
        public ObservableCollection<string> Elements { get; set; }

        public string Title
        {
            get { return title; }
            set { SetProperty(ref this.title, value); }
        }

        public string selectedElement;
        public string SelectedElement
        {
            get { return selectedElement; }
            set { SetProperty(ref this.selectedElement, value); }
        }

        public SimpleDialogViewModel(IList<string> elements)
        {
            // Copies the given items into a new collection, so later changes to the argument are
            // not reflected; a null argument throws.
            this.Elements = new ObservableCollection<string>(elements);
        }
    }
}
