/*
 * Asynchronously reads the wizard's geometry definitions, returned as a sequence once the task
 * completes.
 */
using PrideZa.Connections.PresentationLogic.Dto;

namespace PrideZa.Connections.PresentationLogic.Helpers;

public interface IWizardGeometryDefinitionReader
{
	Task<IEnumerable<WizardGeometryDefinition>> ReadAsync();
}
