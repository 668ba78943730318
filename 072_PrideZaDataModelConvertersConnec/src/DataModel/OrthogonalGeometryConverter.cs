/*
 * Derives fastener grid settings from an orthogonal pin layout. The two symmetry methods compare
 * opposite layer lists through one shared element-wise check, and the layout method maps grid
 * layouts to connector grid types. All members are static and keep no state, so they can be called
 * in any order.
 */
using System;
using System.Collections.Immutable;
using System.Linq;
using CI.Common;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Parameters;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;
using PrideZa.DataModel.Connection.FastenerGeometries;
using PrideZa.DataModel.Connection.Grids;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Materials;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

internal static class OrthogonalGeometryConverter
{
	/// <summary>
	/// Example: top [[(50, 2)]] and bottom [[(50, 2)]] give Symmetry. Bottom [[(50, 1), (50, 1)]]
	/// gives NonSymmetry, because groups are compared item by item and not by the positions they
	/// expand to.
	/// </summary>
	public static Symmetry ConvertRowsSymmetry(OrthogonalGeometry orthogonalGeometry)
	{
		// If the top and bottom grid positions are equal, the rows is symmetric.
		// Otherwise, the rows is non-symmetric.
		return GridPositionsEqual(orthogonalGeometry.TopLayers, orthogonalGeometry.BottomLayers)
			? Symmetry.Symmetry
			: Symmetry.NonSymmetry;
	}

	public static Symmetry ConvertColsSymmetry(OrthogonalGeometry orthogonalGeometry)
	{
		// If the left and right grid positions are equal, the cols is symmetric.
		// Otherwise, the cols is non-symmetric.
		return GridPositionsEqual(orthogonalGeometry.LeftLayers, orthogonalGeometry.RightLayers)
			? Symmetry.Symmetry
			: Symmetry.NonSymmetry;
	}

	/// <summary>
	/// Unlike the other mappings in these converters, an unknown layout does not throw; it falls
	/// back to ConnectorGridType.None. GridLayout.Vertical maps to Columns.
	/// </summary>
	public static ConnectorGridType ConvertGridLayout(GridLayout layout)
	{
		return layout switch
		{
			GridLayout.Row => ConnectorGridType.Rows,
			GridLayout.Vertical => ConnectorGridType.Columns,
			GridLayout.OddRow => ConnectorGridType.OddRow,
			GridLayout.OddColumn => ConnectorGridType.OddColumn,
			_ => ConnectorGridType.None
		};
	}

	/// <summary>
	/// Equal means the same number of groups, the same number of items in each group, and items
	/// that are pairwise equal under RepeatedValue's != operator in the same order. Two empty lists
	/// count as equal.
	/// </summary>
	private static bool GridPositionsEqual(GridPositions left, GridPositions right)
	{
		if (left.Values.Count != right.Values.Count)
		{
			return false;
		}

		for (var index = 0; index < left.Values.Count; index++)
		{
			ImmutableList<RepeatedValue> leftGroup = left.Values[index];
			ImmutableList<RepeatedValue> rightGroup = right.Values[index];

			if (leftGroup.Count != rightGroup.Count)
			{
				return false;
			}

			for (var valueIndex = 0; valueIndex < leftGroup.Count; valueIndex++)
			{
				if (leftGroup[valueIndex] != rightGroup[valueIndex])
				{
					return false;
				}
			}
		}

		return true;
	}
}
