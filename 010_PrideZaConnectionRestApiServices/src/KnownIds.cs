using System.Collections.Generic;
using System.Linq;
using ConModeler.ConnectionPlugIn;
using PrideZa.Api.Connection.Model;
using SyneLin.Connections.Model;

namespace PrideZa.ConnectionRestApi.Services.Operations
{
    /// <summary>
    /// Lists a connection's member, operation and base-plate ids, each as a sorted, comma-separated
    /// string — so an error message can say what ids do exist instead of only the one rejected.
    /// </summary>
    internal static class KnownIds
    {
        /// <summary>The connection's member ids — its beams.</summary>
        public static string Members(ConnectionDataContract wsData) => Format(wsData.Beams.Keys);

        /// <summary>The connection's operation ids.</summary>
        public static string Operations(ConnectionDataContract wsData) => Format(wsData.OpCommands.Keys);

        /// <summary>
        /// The distinct ids of the operations that produced the model's concrete blocks, lower than
        /// <paramref name="operationId"/>.
        /// </summary>
        public static string ConcreteBlockOwnersBefore(IConnectionModel model, int operationId)
            => Format(model.ConcreteBlocks.Values.Select(block => block.OperationId).Where(id => id < operationId).Distinct());

        /// <summary>
        /// Ids come out in ascending order, so {7, 2, 5} gives "2, 5, 7". An empty set gives "none"
        /// rather than an empty string in the message.
        /// </summary>
        private static string Format(IEnumerable<int> ids)
        {
            // Duplicates are kept here. Only ConcreteBlockOwnersBefore removes them, with
            // Distinct.
            string text = string.Join(", ", ids.OrderBy(id => id));
            return text.Length == 0 ? "none" : text;
        }
    }
}
