/*
 * Declares a wizard view model as a set of sub-view models for design items, geometry, cross
 * sections, design sets, properties, connection adding, search and a 3D scene, together with
 * commands and busy flags, plus a separate callback for adding events.
 */
using PrideZa.Connections.ViewModels.Wizard;
using PrideZa.ConDesignProposer.Common;
using PrideZa.ConnectionChecks.Service;
using PrideZa.Mvvm.Command;
using System;
using System.Windows.Input;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Wizard
{

    /// <summary>
    /// Because this extends IDisposable, whoever creates an implementation owns it and must dispose
    /// of it.
    /// </summary>
    public interface INewItemWizardViewModel : IDisposable
	{
		public IDesignItemCollectionViewModel DesignItems { get; }

        public IGeometryDefinitionsViewModel GeometryDefinitions { get; }

		public ICrossSectionsSelectionViewModel CrossSectionsSelection { get; }

		public IDesignSetSelectionViewModel DesignSetSelection { get; }

		public ISpecifyPropertiesViewModel SpecifyProperties { get; }

		public IAddConnectionViewModel AddConnection { get; }

        public IWizardSearchBoxViewModel SearchBox { get; }

        public IScene3DViewModel Scene3D { get; }

        public IAsyncDelegateCommand LoadedCommand { get; }

	    public ICommand SearchBoxGotGocusCommand { get; }

	    public ICommand CopySelectedDesignItemIdCommand { get; }

	    bool IsDownloading { get; }

	    bool IsLoading { get; }
	}

    public interface IOnAddingHandler
    {
		void OnAdding(AddConnectionEventType eventType);
    }
}
