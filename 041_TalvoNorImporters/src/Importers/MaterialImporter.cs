using MidasNX.Contracts.Interfaces;
using MidasNX.Contracts.Models;
using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Importers;

namespace TalvoNor.Importers;

/// <summary>Imports a material of the Midas model (MATL) by its name: concrete ("CONC") or steel.</summary>
internal class MaterialImporter(IMidasNXClient client) : StringIdentifierImporter<IIdeaMaterial>
{
    public override IIdeaMaterial Create(string id)
    {
        Material material = client.GetMaterial(id);
        return new IdeaMaterialByName(id)
        {
            Name = material.NAME,
            MaterialType = string.Equals(material.TYPE, "CONC", StringComparison.OrdinalIgnoreCase) ? MaterialType.Concrete : MaterialType.Steel,
        };
    }
}
