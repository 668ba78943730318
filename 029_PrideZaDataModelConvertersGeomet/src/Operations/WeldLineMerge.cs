/*
 * Folds weld line groups that share a key into the earliest compatible group. Merge walks groups
 * in input order and tries each against earlier kept groups with the same key via TryCombine. On
 * success it rewrites the kept weld's type and thickness and logs the merge; otherwise it keeps
 * the group under its joint. Every joint seen gets an entry, possibly an empty list.
 */
using System;
using System.Collections.Generic;
using PrideZa.DataModel.Common.Enums;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.Geometric.Operations.Common;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.Operations;

/// <summary>
/// Merge complementary welds on the same pinned operand setup.
/// </summary>
internal static class WeldLineMerge
{
	internal static Dictionary<Guid, List<WeldLineGroup>> Merge(IReadOnlyList<(Guid JointId, WeldLineGroup Group)> groups, IConnectionConverterLogger logger, string connectionName)
	{
		Dictionary<Guid, List<WeldLineGroup>> result = new();
		// Key index spanning all joints. Each entry points into a result list by position, which
		// stays valid because kept lists are only appended to.
		Dictionary<string, List<(Guid JointId, int Index)>> byKey = new(StringComparer.Ordinal);
		foreach ((Guid jointId, WeldLineGroup group) in groups)
		{
			if (!result.TryGetValue(jointId, out List<WeldLineGroup>? kept))
			{
				result[jointId] = kept = new List<WeldLineGroup>();
			}
			if (!byKey.TryGetValue(group.Key, out List<(Guid JointId, int Index)>? keptWithKey))
			{
				byKey[group.Key] = keptWithKey = new List<(Guid JointId, int Index)>();
			}

			bool merged = false;
			foreach ((Guid joint, int index) in keptWithKey)
			{
				WeldLineGroup g = result[joint][index];
				WeldType? combined = TryCombine(g.Weld, group.Weld);
				if (!combined.HasValue)
				{
					continue;
				}

				WeldType combinedType = combined.GetValueOrDefault();
				double throat = OperationConverterHelpers.SmallerThroat(g.Weld.Thickness, group.Weld.Thickness);
				// The earlier group absorbs the later one and stays under its own joint. The later
				// group's operands are dropped.
				result[joint][index] = g with { Weld = g.Weld with { WeldType = combinedType, Thickness = throat } };
				logger.WeldLinesMerged(connectionName, g.Weld.Name, group.Weld.Name, combinedType.ToString(), throat);
				merged = true;
				break;
			}

			if (!merged)
			{
				keptWithKey.Add((jointId, kept.Count));
				kept.Add(group);
			}
		}

		return result;
	}

	/// <summary>
	/// Rules apply in order. Two single fillets become DoubleFillet on opposite sides or collapse
	/// to a's type. Other fillet pairs give DoubleFillet, equal types stay, and a groove absorbs a
	/// fillet. Anything else returns null, so both groups are kept.
	/// </summary>
	private static WeldType? TryCombine(Weld a, Weld b)
	{
		if (IsSingleFillet(a.WeldType) && IsSingleFillet(b.WeldType))
		{
			return AreOnOppositeSides(a, b) ? WeldType.DoubleFillet : a.WeldType;
		}

		if (IsFillet(a.WeldType) && IsFillet(b.WeldType))
		{
			return WeldType.DoubleFillet;
		}

		if (a.WeldType == b.WeldType)
		{
			return a.WeldType;
		}

		if (IsGroove(a.WeldType) && IsFillet(b.WeldType))
		{
			return a.WeldType;
		}

		if (IsGroove(b.WeldType) && IsFillet(a.WeldType))
		{
			return b.WeldType;
		}

		return null;
	}

	private static bool IsSingleFillet(WeldType type) => type is WeldType.Fillet or WeldType.FilletInv;

	private static bool IsFillet(WeldType type) => IsSingleFillet(type) || type == WeldType.DoubleFillet;

	private static bool IsGroove(WeldType type) => type is WeldType.GrooveInFlangeFilletInWeb or WeldType.GrooveSingleV or WeldType.GrooveDoubleV;

	private static bool AreOnOppositeSides(Weld a, Weld b)
	{
		if (a.Lines[0].SideNormal is not { } n1 || b.Lines[0].SideNormal is not { } n2)
		{
			return a.WeldType != b.WeldType;
		}

		double length = Math.Sqrt((n1.X * n1.X + n1.Y * n1.Y + n1.Z * n1.Z) * (n2.X * n2.X + n2.Y * n2.Y + n2.Z * n2.Z));
		// A cosine below -0.5 between the first lines' side normals counts as opposite: (0,0,1)
		// and (0,0,-1) give -1. Zero-length normals fall back to comparing types.
		return length > 1e-9 ? (n1.X * n2.X + n1.Y * n2.Y + n1.Z * n2.Z) / length < -0.5 : a.WeldType != b.WeldType;
	}
}

/// <summary>
/// A merge candidate: a weld and its pinned operand setup.
/// </summary>
internal sealed record WeldLineGroup(Weld Weld, WeldOperationFactory.Operands Operands, string Key);
