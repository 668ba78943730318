using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Importers;
using SyneLin.OpenModel.Loading;

namespace TalvoNor.Importers;

/// <summary>
/// The load groups of the link, by their type's name: "Permanent" for the dead loads, "Variable" for the
/// other static load cases and for the combinations.
/// </summary>
internal class LoadGroupImporter : StringIdentifierImporter<IIdeaLoadGroup>
{
    public override IIdeaLoadGroup Create(string id)
    {
        LoadGroupType type = Enum.Parse<LoadGroupType>(id);
        return new IdeaLoadGroup(id)
        {
            Name = id,
            GroupType = type,
            Relation = type == LoadGroupType.Permanent ? Relation.Standard : Relation.Exclusive,
            GammaGInf = 1.0,
            GammaGSup = 1.35,
            GammaQ = 1.5,
            Dzeta = 0.85,
            Psi0 = 0.7,
            Psi1 = 0.5,
            Psi2 = 0.3,
        };
    }
}
