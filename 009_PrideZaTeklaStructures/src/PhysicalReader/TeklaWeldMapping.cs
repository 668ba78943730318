/*
 * Holds the result of mapping one Tekla weld: the type, the throat in metres, the Tekla type name
 * kept for unsupported types, and notes on each choice. TeklaWeldTypeMapper builds and combines
 * these.
 */
using System.Collections.Generic;
using SyneLin.OpenModel.Connection;

namespace PrideZa.TeklaStructures.PhysicalReader
{
    // The weld type and throat a Tekla weld maps to, with notes on the decisions made.
    internal sealed class TeklaWeldMapping
    {
        public TeklaWeldMapping(WeldType type, double throat, string sourceTypeName, bool isGroove,
                                IReadOnlyList<string> notes)
        {
            Type = type;
            Throat = throat;
            SourceTypeName = sourceTypeName;
            IsGroove = isGroove;
            Notes = notes;
        }

        public WeldType Type { get; }

        public double Throat { get; }

        public string SourceTypeName { get; }

        public bool IsGroove { get; }

        /// <summary>
        /// Set by Merge when merged segments disagree.
        /// </summary>
        public bool HasConflict { get; internal set; }

        /// <summary>
        /// Marks a mapped bevel backing side.
        /// </summary>
        public bool IsBacking { get; internal set; }

        public IReadOnlyList<string> Notes { get; }
    }
}
