/*
 * Tests one design item against proposal filtering options and returns a bool.
 */
using PrideZa.ConDesignProposer.Common;

namespace PrideZa.Connections.PresentationLogic.Helpers;

public interface IProposalFilterWrapper
{
	bool FilterItem(IConDesignItem item, ProposalFilteringOptions filteringOptions);
}
