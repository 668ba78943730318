using System.Collections.Generic;
using System.IO;
using Google.Protobuf;
using PrideZa.BimLinkHub.Contracts;

namespace PrideZa.BimLinkHub.PhysicalStream
{
    /// <summary>
    /// Writes physical items to a stream as length-delimited records and reads them back.
    /// </summary>
    public static class PhysicalStreamDump
    {
        /// <summary>Append one item as a length-delimited record.</summary>
        public static void Append(PhysicalItem item, Stream output) => item.WriteDelimitedTo(output);

        /// <summary>Write items as consecutive records.</summary>
        public static void Write(IEnumerable<PhysicalItem> items, Stream output)
        {
            foreach (var item in items)
            {
                Append(item, output);
            }
        }

        /// <summary>
        /// Read the records back.  A partial trailing record raises.
        /// </summary>
        public static IEnumerable<PhysicalItem> Read(Stream input)
        {
            // This read is lazy: input must stay open until enumeration ends. CodedInputStream
            // buffers, so the input's position afterwards may be past the last record.
            var coded = new CodedInputStream(input, leaveOpen: true);
            // An empty input yields no items.
            while (!coded.IsAtEnd)
            {
                var item = new PhysicalItem();
                // Records before a broken one have already been yielded when this throws.
                coded.ReadMessage(item);
                yield return item;
            }
        }
    }
}
