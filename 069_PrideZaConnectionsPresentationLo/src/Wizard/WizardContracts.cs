using PrideZa.ConDesignProposer.Common;
using PrideZa.ConnectionChecks.Service;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.Helpers;
using PrideZa.Connections.PresentationLogic.ViewModels.Search;
using SyneLin.WsLibCssService;

namespace PrideZa.Connections.PresentationLogic.Enums
{
	/// <summary>Cross-section forms the wizard filters members by; Any accepts every form.</summary>
	public enum FormCodeSimplified
	{
		Any = 0,
		ISection = 1,
		RectangularHollow = 2,
		CircularHollow = 3,
		Angle = 4,
		Channel = 5,
		TSection = 6,
		Other = 7
	}
}

namespace PrideZa.Connections.ViewModels.Wizard
{
	/// <summary>The wizard's search box: its text filters the design items by name.</summary>
	public interface IWizardSearchBoxViewModel : ISearchBoxViewModel, IWizardFilter
	{
	}
}

namespace PrideZa.Connections.PresentationLogic.ViewModels.Wizard
{
	public interface INewItemWizardViewModelFactory
	{
		Task<INewItemWizardViewModel> CreateAsync(bool isFirstConnection, CodeType designCode, Action onFinishedCallback);
	}

	/// <summary>Creates the view models of the design items listed by the wizard.</summary>
	public interface IConnectionDesignItemViewModelFactory
	{
		Task<IDictionary<Guid, byte[]>> FetchPicturesAsync(IEnumerable<ConDesignItem> items, CancellationToken cancellationToken);

		Task<IConnectionDesignItemViewModel> CreateViewModelAsync(IConDesignItem item, ConDesignSetType setType, IDictionary<Guid, byte[]> picturesById, ICodeTypeViewModel codeTypeViewModel, CancellationToken cancellationToken);
	}

	/// <summary>Creates the geometry definition view models of the wizard.</summary>
	public interface IGeometryDefinitionViewModelFactory
	{
		Task<IGeometryDefinitionGroupViewModel> CreateForTypologyGroupAsync(IGrouping<int, WizardGeometryDefinition> column);

		Task<IGeometryDefinitionViewModel> CreateAllGeometriesAsync();

		Task<IGeometryDefinitionViewModel> CreateAllTimberAsync();

		Task<IGeometryDefinitionViewModel> CreateAllSeismicAsync(ICodeTypeViewModel codeTypeViewModel);
	}

	/// <summary>Builds the arguments a connection is added or previewed with from the wizard's selections.</summary>
	public interface IAddConnectionArgumentsFactory
	{
		IAddConnectionArguments CreateArguments(AddConnectionEventType eventType);

		bool CanCreate(AddConnectionEventType eventType);
	}
}
