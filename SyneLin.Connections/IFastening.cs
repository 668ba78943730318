using SyneLin.Connections.Data;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.OpenModel.Parameters;

namespace SyneLin.Connections
{
	/// <summary>
	/// The fastening of an operation: the layout of its fastener grid and, for anchors, the anchor's kind
	/// and sizes. Rows run along the grid's Y axis and columns along its X axis; the negative sets lie on the
	/// other side of the origin when the grid is not totally symmetric.
	/// </summary>
	public interface IFastening
	{
		NumberGroups Rows { get; }

		NumberGroups Cols { get; }

		NumberGroups RowsNegative { get; }

		NumberGroups ColsNegative { get; }

		Symmetry RowsSymmetry { get; }

		Symmetry ColsSymmetry { get; }

		UniqueType UniqueType { get; }

		CoordinateSystemMethod CoordinateSystem { get; }

		/// <summary>The plate editor's data of the grids, null when the grid was never edited.</summary>
		AnchoringEditorData2 EditorData { get; }

		SyneLin.Connections.Data.AnchorType AnchorTypeData { get; }

		double AnchorLength { get; }

		double ReinforcementDepth { get; }
	}
}
