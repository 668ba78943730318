using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.ZennefenGrpcLink.Identifiers;
using PrideZa.TellaVex;

namespace PrideZa.ZennefenGrpcLink
{
    /// <summary>
    /// The internal forces rows of a wire table read off the <c>get_table</c> byte stream, grouped by member,
    /// with the loadings read on the same pass.
    /// </summary>
    internal sealed partial class InternalForcesRows
    {
        // The column indices of the wire table.
        private const int LoadingColumn = 0;
        private const int MemberNoColumn = 2;
        private const int PositionColumn = 4;
        private const int SpecialFlagColumn = 5;
        private const int FirstForceColumn = 6;
        /// <summary>
        /// The force columns run from FirstForceColumn up to ColumnsRead - 1, which is indices 6 to
        /// 11, giving six values per row.
        /// </summary>
        private const int ColumnsRead = 12;

        private readonly Dictionary<int, List<InternalForcesRow>> _rowsByMember;

        private InternalForcesRows(TableShape table, Dictionary<int, List<InternalForcesRow>> rowsByMember, IReadOnlyList<LoadIdentifier> loadings)
        {
            Table = table;
            _rowsByMember = rowsByMember;
            Loadings = loadings;
        }

        /// <summary>
        /// Gets the shape of the wire table the rows were read off.
        /// </summary>
        public TableShape Table { get; }

        /// <summary>
        /// Gets the loadings read from the table.
        /// </summary>
        public IReadOnlyList<LoadIdentifier> Loadings { get; }

        /// <summary>
        /// Gets whether the table holds the force columns.
        /// </summary>
        public bool HasForces => Table.Columns >= ColumnsRead;

        /// <summary>
        /// Gets the number of rows read, across all the members.
        /// </summary>
        public int Count => _rowsByMember.Values.Sum(rows => rows.Count);

        /// <summary>
        /// Gets whether a member has rows.
        /// </summary>
        public bool HasRowsOf(int memberNo) => _rowsByMember.ContainsKey(memberNo);

        /// <summary>
        /// Gets the rows of the members, in the order of the wire table.
        /// </summary>
        public List<InternalForcesRow> RowsOf(IEnumerable<int> memberNos)
        {
            var rows = new List<InternalForcesRow>();
            // Distinct, so a member named twice does not add its rows twice.
            foreach (int memberNo in memberNos.Distinct())
            {
                if (_rowsByMember.TryGetValue(memberNo, out List<InternalForcesRow>? memberRows))
                {
                    rows.AddRange(memberRows);
                }
            }

            // Collecting per member breaks the table order, and sorting by row index restores it.
            // If member 1 holds rows 2-3 and member 3 holds rows 0-1, asking for 1 then 3 collects
            // 2, 3, 0, 1 and returns 0, 1, 2, 3.
            rows.Sort((a, b) => a.Index.CompareTo(b.Index));
            return rows;
        }

        /// <summary>
        /// Reads the get_table byte stream into the internal forces rows, grouped by member.
        /// </summary>
        /// <param name="tableData">The wire byte stream of the get_table request.</param>
        /// <param name="loadOf">Gets the typed loading identifier of a loading per its keys.</param>
        /// <param name="lengthOf">Gets the length of a member per its number.</param>
        /// <param name="orientation">The local axes orientation the result sections are imported in.</param>
        public static InternalForcesRows Read(
            byte[] tableData,
            System.Func<string, LoadIdentifier> loadOf,
            System.Func<int, double?> lengthOf,
            LocalAxesOrientation orientation)
        {
            var builder = new Builder(loadOf, lengthOf, orientation);
            // builder.Add runs for each wire row while the stream is read, before the column count
            // below is checked.
            TableShape table = TableDataReader.Read(tableData, ColumnsRead, builder.Add);
            // Whatever rows and loadings the builder collected are discarded when the force
            // columns are missing.
            if (table.Columns < ColumnsRead)
            {
                // Without the force columns no rows are kept.
                return new InternalForcesRows(table, new Dictionary<int, List<InternalForcesRow>>(), System.Array.Empty<LoadIdentifier>());
            }

            return new InternalForcesRows(table, builder.RowsByMember, builder.Loadings);
        }

        /// <summary>
        /// Builds the rows one wire row at a time.
        /// </summary>
        private sealed partial class Builder
        {
            private readonly Func<string, LoadIdentifier> _loadOf;
            private readonly Func<int, double?> _lengthOf;
            private readonly bool _zUp;

            private LoadIdentifier? _lastLoading;

            private readonly HashSet<LoadIdentifier> _loadings = new();
            private readonly Dictionary<string, LoadIdentifier> _resultCombinations = new();

            /// <summary>
            /// Initializes with the typed loading identifier builder, the member length source and the local axes orientation.
            /// </summary>
            public Builder(Func<string, LoadIdentifier> loadOf, Func<int, double?> lengthOf, LocalAxesOrientation orientation)
            {
                _loadOf = loadOf;
                _lengthOf = lengthOf;
                // Only the flag is kept. Any orientation other than ZUp counts as not Z up.
                _zUp = orientation == LocalAxesOrientation.ZUp;
            }

            public Dictionary<int, List<InternalForcesRow>> RowsByMember { get; } = new();

            public List<LoadIdentifier> Loadings { get; } = new();

            /// <summary>
            /// A cell that TryGetFinite rejects counts as zero force.
            /// </summary>
            private static double ForceOf(TableCell cell) => cell.TryGetFinite(out double value) ? value : 0;
        }
    }
}
