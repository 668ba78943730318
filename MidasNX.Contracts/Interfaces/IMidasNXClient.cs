using System.Collections.Generic;
using MidasNX.Contracts.Models;

namespace MidasNX.Contracts.Interfaces
{
    /// <summary>
    /// Synchronous client of a running Midas NX application, as the link's importers call it while the
    /// main application waits on an import. It answers through an <see cref="IMidasNXHttpClient"/>.
    /// </summary>
    public interface IMidasNXClient
    {
        MidasNxUnit GetUnit();

        SelectedItems GetSelection();

        NodeCoordinates GetNode(string nodeId);

        Dictionary<string, Element> GetElements();

        Element GetElement(string elementId);

        Material GetMaterial(string materialId);

        Section GetSection(string sectionId);

        Dictionary<string, StaticLoadCase> GetStaticLoadCases();

        Dictionary<string, CombinationDetail> GetGeneralCombinations();

        /// <summary>The ids of the general combinations by their names.</summary>
        Dictionary<string, string> GetGeneralCombinationsByName();

        Dictionary<string, CombinationDetail> GetSteelCombinations();

        /// <summary>The ids of the steel combinations by their names.</summary>
        Dictionary<string, string> GetSteelCombinationsByName();

        /// <summary>The force table the request asks for (beam or truss); an empty table when the API gives none.</summary>
        ForceOverView GetBeamForce(ForceRequest request);
    }
}
