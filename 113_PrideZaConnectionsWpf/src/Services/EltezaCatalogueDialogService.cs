namespace PrideZa.Connections.Wpf.Services;

using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.Services;
using PrideZa.Connections.PresentationLogic.ViewModels.Dialogs;
using PrideZa.Connections.Wpf.Views.Dialogs;
using PrideZa.Elteza.ConnectionsClient;

/// <summary>
/// Opens the anchor catalogue dialog as its view model asks: the view model closes the dialog through the
/// close action it is given (OK or Cancel), and the chosen anchor is its result, null when cancelled.
/// </summary>
public sealed class EltezaCatalogueDialogService : IEltezaCatalogueDialogService
{
	private readonly IEltezaService eltezaService;
	private readonly IErrorHandler errorHandler;
	private readonly ICollectionViewService collectionViewService;

	public EltezaCatalogueDialogService(IEltezaService eltezaService, IErrorHandler errorHandler, ICollectionViewService collectionViewService)
	{
		this.eltezaService = eltezaService;
		this.errorHandler = errorHandler;
		this.collectionViewService = collectionViewService;
	}

	public EltezaCatalogueResult Show(EltezaCatalogueRequest request)
	{
		var dialog = new EltezaCatalogueDialog();
		using var viewModel = new EltezaCatalogueViewModel(request, this.eltezaService, this.errorHandler, this.collectionViewService, result => dialog.DialogResult = result);
		dialog.DataContext = viewModel;
		// The regions load once the dialog shows.
		dialog.Loaded += (_, _) => viewModel.LoadedCommand.Execute(null);
		dialog.ShowDialog();
		return viewModel.Result!;
	}
}
