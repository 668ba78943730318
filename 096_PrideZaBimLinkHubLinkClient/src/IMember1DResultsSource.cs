using System.Collections.Generic;
using PrideZa.BimLinkHub.Contracts;
using PrideZa.Plugin;

namespace PrideZa.BimLinkHub.LinkClient
{
    /// <summary>
    /// The host's 1D results of the requested members, one item per member, as the link data
    /// service streams them to the HUB.
    /// </summary>
    public interface IMember1DResultsSource
    {
        IEnumerable<Member1DResultsItem> StreamResults(List<BIMItemsGroup> requestedItems);
    }
} // end namespace PrideZa.BimLinkHub.LinkClient
