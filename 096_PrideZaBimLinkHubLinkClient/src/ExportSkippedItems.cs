using System.Collections;
using System.Collections.Generic;
using System.Threading;
using PrideZa.Plugin;

namespace PrideZa.BimLinkHub.LinkClient
{
    /// <summary>
    /// Collects the elements an export left out. The export sets the current collection for its
    /// asynchronous flow and every addition goes to that collection.
    /// </summary>
    internal sealed class ExportSkippedItems : ICollection<SkippedItem>
    {
        /// <summary>
        /// Begin sets the collection for the current async flow and the flows it starts. A Begin
        /// inside an awaited child method does not flow back to its caller.
        /// </summary>
        private readonly AsyncLocal<ICollection<SkippedItem>> _export = new AsyncLocal<ICollection<SkippedItem>>();

        public void Begin(ICollection<SkippedItem> export)
        {
            _export.Value = export;
        } // end function Begin

        public void Add(SkippedItem item)
        {
            // Only Add throws when no export collection is set. With none set, reads return zero,
            // false or nothing, and Clear and Remove do nothing.
            var export = _export.Value ?? throw new System.InvalidOperationException(
                string.Format("{0} was left out with no export running to name it to.", item));
            export.Add(item);
        } // end function Add

        public int Count => _export.Value?.Count ?? 0;

        public bool IsReadOnly => false;

        public void Clear()
        {
            _export.Value?.Clear();
        } // end function Clear

        public bool Contains(SkippedItem item)
        {
            return _export.Value?.Contains(item) ?? false;
        } // end function Contains

        public void CopyTo(SkippedItem[] array, int arrayIndex)
        {
            _export.Value?.CopyTo(array, arrayIndex);
        } // end function CopyTo

        public bool Remove(SkippedItem item)
        {
            return _export.Value?.Remove(item) ?? false;
        } // end function Remove

        public IEnumerator<SkippedItem> GetEnumerator()
        {
            // Enumerates the export collection itself, so changing it during enumeration follows
            // that collection's own rules.
            return (_export.Value ?? System.Array.Empty<SkippedItem>()).GetEnumerator();
        } // end function GetEnumerator

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        } // end function GetEnumerator
    }
} // end namespace PrideZa.BimLinkHub.LinkClient
