/*
 * Exposes a read-only CodeType named NewItemDesignCode.
 */
using SyneLin.WsLibCssService;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Wizard;

public interface ICodeTypeViewModel
{
	CodeType NewItemDesignCode { get; }
}
