/*
 * Turns the asynchronous HTTP client's calls into blocking ones: every getter hands its call to
 * Wait, which runs it on the thread pool and blocks until it finishes, rethrowing any exception as
 * thrown rather than wrapped. Most getters return the HTTP result as it is; the unit, selection
 * and by-name combination getters reshape it. The only state is the HTTP client given to the
 * constructor, so the calls need no order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MidasNX.Contracts.Interfaces;
using MidasNX.Contracts.Models;

namespace MidasNX.Client.Services
{
    /// <summary>
    /// <see cref="IMidasNXClient"/> over one of the HTTP clients: each call waits for the HTTP call.
    /// The first unit of the model's unit table is the model's unit.
    /// </summary>
    public class MidasNXClient : IMidasNXClient
    {
        private readonly IMidasNXHttpClient _httpClient;

        public MidasNXClient(IMidasNXHttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        /// <summary>
        /// Yields null when the answer has no unit table or an empty one; otherwise the first of
        /// the table's values.
        /// </summary>
        public MidasNxUnit GetUnit() => Wait(() => _httpClient.GetUnitAsync()).Unit?.Values.FirstOrDefault();

        /// <summary>
        /// A missing selection becomes an empty one, so callers get an object to read even when
        /// nothing is selected.
        /// </summary>
        public SelectedItems GetSelection() => Wait(() => _httpClient.GetSelectionAsync()).Select ?? new SelectedItems();

        public NodeCoordinates GetNode(string nodeId) => Wait(() => _httpClient.GetNodeAsync(nodeId));

        public Dictionary<string, Element> GetElements() => Wait(() => _httpClient.GetElementsAsync());

        public Element GetElement(string elementId) => Wait(() => _httpClient.GetElementAsync(elementId));

        public Material GetMaterial(string materialId) => Wait(() => _httpClient.GetMaterialAsync(materialId));

        public Section GetSection(string sectionId) => Wait(() => _httpClient.GetSectionAsync(sectionId));

        public Dictionary<string, StaticLoadCase> GetStaticLoadCases() => Wait(() => _httpClient.GetStaticLoadCasesAsync());

        public Dictionary<string, CombinationDetail> GetGeneralCombinations() => Wait(() => _httpClient.GetGeneralCombinationsAsync());

        public Dictionary<string, string> GetGeneralCombinationsByName() => ByName(GetGeneralCombinations());

        public Dictionary<string, CombinationDetail> GetSteelCombinations() => Wait(() => _httpClient.GetSteelCombinationsAsync());

        public Dictionary<string, string> GetSteelCombinationsByName() => ByName(GetSteelCombinations());

        public ForceOverView GetBeamForce(ForceRequest request) => Wait(() => _httpClient.GetForceAsync(request));

        /// <summary>
        /// Inverts id to name into name to id, e.g. {"1": NAME "ULS"} gives {"ULS": "1"}; null
        /// stays null, and two combinations sharing a name make ToDictionary throw
        /// ArgumentException.
        /// </summary>
        private static Dictionary<string, string> ByName(Dictionary<string, CombinationDetail> combinations) =>
            combinations?.ToDictionary(c => c.Value.NAME, c => c.Key);

        // Run on the thread pool so that a caller's synchronization context can't wait on itself.
        private static T Wait<T>(System.Func<Task<T>> call) => Task.Run(call).GetAwaiter().GetResult();
    }
}
