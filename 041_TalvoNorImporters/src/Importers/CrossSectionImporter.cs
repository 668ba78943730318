using MidasNX.Contracts.Interfaces;
using MidasNX.Contracts.Models;
using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Importers;

namespace TalvoNor.Importers;

/// <summary>
/// Imports a section of the Midas model (SECT) by its name. Midas gives the material to the element,
/// not to the section, so a cross-section is a section in a material: its id is "section:material".
/// </summary>
internal class CrossSectionImporter(IMidasNXClient client) : StringIdentifierImporter<IIdeaCrossSection>
{
    internal static string IdOf(Element element) => $"{element.SECT}:{element.MATL}";

    public override IIdeaCrossSection Create(string id)
    {
        string[] parts = id.Split(':');
        Section section = client.GetSection(parts[0]);
        return new IdeaCrossSectionByName(id)
        {
            Name = section.SECT_NAME,
            Material = Get<IIdeaMaterial>(parts[1]),
        };
    }
}
