using System.Collections.Generic;
using System.Linq;
using Zennefen.Api.Rfem.StructureCore;
using PrideZa.ZennefenGrpcLink.Identifiers;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Plugin;
using PrideZa.BimLinkHub.FeaLinkSupport;
using PrideZa.Plugin;
using Model = PrideZa.ZennefenGrpcLink.Model;

namespace PrideZa.ZennefenGrpcLink.ModelCoordinator;

/// <summary>
/// The coordinator's model: its load cases are the loadings prefetched with the internal forces
/// of the selected members, the reasons to leave members out are taken from the member importer.
/// </summary>
/// <param name="zennefenCache"> The model and its results. </param>
internal sealed class ModelCoordinatorModel(IZennefenCache zennefenCache) : Model(zennefenCache),
    IFeaExtendedModel, IMemberLeaveOutReasons
{
    /// <inheritdoc />
    public IEnumerable<Identifier<IIdeaLoadCase>> GetAllLoadCases()
    {
        // Without results there are no forces to prefetch, so no load cases are offered.
        if (!zennefenCache.HasResults)
        {
            return [];
        }

        // The loadings come from prefetching the forces of the selected members. The prefetch
        // repeats on each call until it has filled them, and an empty list is returned while it
        // has not.
        if (zennefenCache.GetPrefetchedLoadings() is not { Count: > 0 })
        {
            zennefenCache.PrefetchMembersInternalForcesData(
                zennefenCache.GetSelectedMembers().Select(member => member.No).ToList(), null);
        }

        return zennefenCache.GetPrefetchedLoadings() ?? [];
    }

    /// <inheritdoc />
    public SkipReason ReasonToLeaveOut(Identifier<IIdeaMember1D> member) =>
        MemberImporter.ReasonToLeaveOut(
            zennefenCache.GetMember(((IntIdentifier<IIdeaMember1D>)member).Id));
}
