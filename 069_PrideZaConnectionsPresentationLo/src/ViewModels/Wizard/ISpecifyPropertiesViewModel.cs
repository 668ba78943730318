/*
 * Declares the property step of the wizard, which exposes the name, description, code edition
 * data, material defaults and property grid for a new item, and receives the chosen design item
 * through SelectDesignItem.
 */
using PrideZa.ConDesignProposer.Common;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.PropertyGrid;
using CI.StructModel.CodeEditions;
using System.ComponentModel;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Wizard
{
    public interface ISpecifyPropertiesViewModel : ICodeTypeViewModel, INotifyPropertyChanged
    {
        string NewItemName { get; }

        string NewItemDescription { get; }

        CodeEditionData CodeEditionData { get; }

        void SelectDesignItem(IConDesignItem connectionDesignItem);

        void ShowMaterialsSection(bool show);

        IPropertyGrid PropertyGrid { get; }

        MaterialDefaults NewItemMaterialDefaults { get; }
    }
}
