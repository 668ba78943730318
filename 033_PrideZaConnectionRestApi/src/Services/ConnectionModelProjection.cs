using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.Api.Connection.Model;
using PrideZa.Api.Connection.Model.Material;
using PrideZa.Api.Connection.Model.Operations;

namespace PrideZa.ConnectionRestApi.Services
{
	/// <summary>
	/// The classification of a connected item: a whole member, a plate of a
	/// member, a plate of an operation, or a whole plate.
	/// </summary>
	public enum ConnectedItemKind
	{
		/// <summary>Not one of the recognized connected-item shapes.</summary>
		None,
		/// <summary>A whole member (<c>MemberId</c> with no <c>PlateSubIndex</c>).</summary>
		Member,
		/// <summary>A plate of a member (<c>MemberId</c> plus <c>PlateSubIndex</c>).</summary>
		MemberPlate,
		/// <summary>A plate of an operation (<c>OperationId</c>, optionally with <c>PlateSubIndex</c>).</summary>
		OperationPlate,
		/// <summary>A whole plate element (<c>PlateId</c>).</summary>
		Plate,
	}

	/// <summary>
	/// Accessors deriving the kind of a <see cref="ConConnectedItem"/> from
	/// which of its ids are present.
	/// </summary>
	public static class ConnectedItemKinds
	{
		/// <summary>Derives the kind of a connected item from which of its three ids is present.</summary>
		public static ConnectedItemKind KindOf(this ConConnectedItem item)
		{
			if (item == null)
			{
				return ConnectedItemKind.None;
			}
			// MemberId is checked first and wins, so an item that also carries an OperationId or
			// PlateId is classed as a member kind.
			if (item.MemberId.HasValue)
			{
				return item.PlateSubIndex.HasValue
					? ConnectedItemKind.MemberPlate
					: ConnectedItemKind.Member;
			}
			if (item.OperationId.HasValue)
			{
				// PlateSubIndex plays no part here; it only tells plates apart when counting.
				return ConnectedItemKind.OperationPlate;
			}
			// A PlateSubIndex on a whole plate is ignored.
			return item.PlateId.HasValue
				? ConnectedItemKind.Plate
				: ConnectedItemKind.None;
		}

		/// <summary>True when the item identifies plate geometry rather than a whole member.</summary>
		public static bool IsSinglePlate(this ConnectedItemKind kind)
		{
			return kind == ConnectedItemKind.OperationPlate
				|| kind == ConnectedItemKind.MemberPlate
				|| kind == ConnectedItemKind.Plate;
		}

		/// <summary>True when the item is, or belongs to, a member rather than a whole plate.</summary>
		public static bool IsOfMember(this ConnectedItemKind kind)
		{
			return kind == ConnectedItemKind.Member || kind == ConnectedItemKind.MemberPlate;
		}
	}

	/// <summary>
	/// Counts the plates among a connection's connected items.
	/// </summary>
	public static class ConnectedItemPlates
	{
		/// <summary>
		/// The number of distinct plates among the items, or null when any item is
		/// a whole member. A plate is identified by its kind, its owner id and its
		/// sub-index; an operation plate without a sub-index counts as its first
		/// plate, and a whole plate has sub-index 0.
		/// </summary>
		public static int? CountDistinct(IReadOnlyCollection<ConConnectedItem> connectedItems)
		{
			// A null collection counts as zero plates. Null items classify as None and are
			// dropped.
			var items = connectedItems ?? Array.Empty<ConConnectedItem>();
			// A single whole member makes the result null, even when plates are also present.
			if (items.Any(item => item.KindOf() == ConnectedItemKind.Member))
			{
				return null;
			}
			// The kind is part of the key, so member 3 with sub-index 0 never merges with plate 3.
			// Example: operation 5 without a sub-index and operation 5 with sub-index 1 count as
			// one plate. The null-forgiving reads rely on KindOf having found those ids.
			var distinct = items
				.Select(item => item.KindOf() switch
				{
					ConnectedItemKind.MemberPlate => ((ConnectedItemKind, int, int)?)(ConnectedItemKind.MemberPlate, item.MemberId!.Value, item.PlateSubIndex!.Value),
					ConnectedItemKind.OperationPlate => ((ConnectedItemKind, int, int)?)(ConnectedItemKind.OperationPlate, item.OperationId!.Value, item.PlateSubIndex ?? 1),
					ConnectedItemKind.Plate => ((ConnectedItemKind, int, int)?)(ConnectedItemKind.Plate, item.PlateId!.Value, 0),
					_ => default((ConnectedItemKind, int, int)?),
				})
				.Where(key => key.HasValue);
			return distinct.Distinct().Count();
		}
	}
}
