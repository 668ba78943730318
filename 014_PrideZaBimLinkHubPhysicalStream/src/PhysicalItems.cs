using System;
using PrideZa.BimLinkHub.Contracts;

namespace PrideZa.BimLinkHub.PhysicalStream
{
    /// <summary>
    /// Reads the key off an item.
    /// </summary>
    /// <remarks>
    /// Items that are not entities have no key.  An arm this copy of the contract does not know
    /// raises <see cref="ArgumentOutOfRangeException"/>.
    /// </remarks>
    public static class PhysicalItems
    {
        /// <summary>
        /// Returns null for items that are not entities, so callers must check before using the
        /// key.
        /// </summary>
        public static NativeRef KeyOf(PhysicalItem item)
        {
            switch (item.ContentCase)
            {
                case PhysicalItem.ContentOneofCase.Member: return Ref(PhysicalKind.Member, item.Member.NativeId);
                case PhysicalItem.ContentOneofCase.CrossSection: return Ref(PhysicalKind.CrossSection, item.CrossSection.NativeId);
                case PhysicalItem.ContentOneofCase.Material: return Ref(PhysicalKind.Material, item.Material.NativeId);
                case PhysicalItem.ContentOneofCase.BoltAssembly: return Ref(PhysicalKind.BoltAssembly, item.BoltAssembly.NativeId);
                case PhysicalItem.ContentOneofCase.Pin: return Ref(PhysicalKind.Pin, item.Pin.NativeId);
                case PhysicalItem.ContentOneofCase.Plate: return Ref(PhysicalKind.Plate, item.Plate.NativeId);
                case PhysicalItem.ContentOneofCase.FoldedPlate: return Ref(PhysicalKind.FoldedPlate, item.FoldedPlate.NativeId);
                case PhysicalItem.ContentOneofCase.Weld: return Ref(PhysicalKind.Weld, item.Weld.NativeId);
                // Grid items keep their id one level down, on an optional Grid. A grid item with
                // no Grid still gets a key, with an empty id.
                case PhysicalItem.ContentOneofCase.BoltGrid: return Ref(PhysicalKind.BoltGrid, item.BoltGrid.Grid?.NativeId);
                case PhysicalItem.ContentOneofCase.AnchorGrid: return Ref(PhysicalKind.AnchorGrid, item.AnchorGrid.Grid?.NativeId);
                case PhysicalItem.ContentOneofCase.PinGrid: return Ref(PhysicalKind.PinGrid, item.PinGrid.Grid?.NativeId);
                case PhysicalItem.ContentOneofCase.Cut: return Ref(PhysicalKind.Cut, item.Cut.NativeId);
                case PhysicalItem.ContentOneofCase.SolidBlock: return Ref(PhysicalKind.SolidBlock, item.SolidBlock.NativeId);

                // An unset item and a note of an item left out carry no entity.
                case PhysicalItem.ContentOneofCase.None:
                case PhysicalItem.ContentOneofCase.SkippedItem:
                /*
                 * A clean end of scope, not an entity: it carries the requested ids that turned out to
                 * be absent, to which no key belongs.
                 */
                case PhysicalItem.ContentOneofCase.ScopeEnd:
                    return null;

                default:
                    throw new ArgumentOutOfRangeException(nameof(item), item.ContentCase, "An entity kind this copy of the contract does not know.");
            }
        }

        /// <summary>
        /// Protobuf string fields reject null, so a missing id becomes empty. The key then always
        /// has a non-null NativeId.
        /// </summary>
        private static NativeRef Ref(PhysicalKind kind, string nativeId) => new NativeRef { Kind = kind, NativeId = nativeId ?? string.Empty };
    }
}
