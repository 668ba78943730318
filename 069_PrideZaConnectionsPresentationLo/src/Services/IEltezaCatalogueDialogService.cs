/*
 * Shows the Elteza catalogue dialog for a request and returns its result.
 */
using PrideZa.Connections.PresentationLogic.Dto;

namespace PrideZa.Connections.PresentationLogic.Services;

public interface IEltezaCatalogueDialogService
{
	EltezaCatalogueResult Show(EltezaCatalogueRequest request);
}
