using PrideZa.BimApi;

namespace PrideZa.TeklaStructures.PhysicalReader
{
    // Picks the part on the given edge of a weld; none when the edge is unknown or both parts are the same.
    internal static class WeldEdgePartSelector
    {
        internal static T Select<T>(WeldEdgePart edgePart, T first, T second)
            where T : class
        {
            // The same instance on both sides means no distinct part sits on either edge.
            if (edgePart == WeldEdgePart.Unknown || ReferenceEquals(first, second))
            {
                return default;
            }

            // Any value other than Unknown or First picks the second part.
            return edgePart == WeldEdgePart.First ? first : second;
        }
    }
}
