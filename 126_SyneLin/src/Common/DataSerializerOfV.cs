using System;

namespace SyneLin.Common
{
    /// <summary>
    /// Typed form of <see cref="DataSerializer"/>: the contract type is V, so callers need not pass
    /// typeof(V). Binary XML, the same bytes the non-generic ReadBIN/WriteBIN read and write.
    /// </summary>
    public static class DataSerializer<V> where V : class
    {
        public static byte[] WriteBIN(V data)
        {
            return DataSerializer.WriteBIN(data, typeof(V));
        }

        /// <summary>
        /// A null buffer returns null.
        /// </summary>
        public static V ReadBIN(byte[] data)
        {
            return (V)DataSerializer.ReadBIN(data, typeof(V));
        }
    }
}
