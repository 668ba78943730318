/*
 * Maps Tekla weld sides to an analysis weld type in three stages. MapSide turns one side's numeric
 * Tekla type and sizes into a mapping, or null when there is no weld. Combine joins the above and
 * below sides of one weld, and Merge reconciles the mappings of several segments of one weld.
 * Sizes come in as millimetres and leave as throats in metres. Each decision without a confirmed
 * rule adds a note, and types without a rule become NotSpecified and carry their Tekla name. The
 * thinner part's thickness is held in a Lazy, so a caller's callback runs only when a groove weld
 * with a nonzero size needs it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using SyneLin.OpenModel.Connection;

namespace PrideZa.TeklaStructures.PhysicalReader
{
    // Maps the two sides of a Tekla weld, weld_type and weld_type_below, to one weld type and throat.
    internal static class TeklaWeldTypeMapper
    {
        // weld_type none.
        internal const int None = 0;

        // weld_type fillet.
        internal const int Fillet = 10;

        // weld_type bevel backing.
        private const int Backing = 9;

        /// <summary>
        /// Wraps the fixed thickness in a closure so both overloads share one path.
        /// </summary>
        public static TeklaWeldMapping Map(TeklaWeldSide above,
                                           TeklaWeldSide below,
                                           bool aiscWeldMark,
                                           bool isoLegLengthAsWeldSize,
                                           double thinnerPartThickness)
        {
            return Map(above, below, aiscWeldMark, isoLegLengthAsWeldSize, () => thinnerPartThickness);
        }

        // The thinner part's thickness is only read when a groove weld needs it.
        public static TeklaWeldMapping Map(TeklaWeldSide above,
                                           TeklaWeldSide below,
                                           bool aiscWeldMark,
                                           bool isoLegLengthAsWeldSize,
                                           Func<double> thinnerPartThickness)
        {
            // One Lazy is shared by both sides, so the callback runs at most once per weld, and
            // not at all when no groove side with a nonzero size reads it.
            var thickness = new Lazy<double>(thinnerPartThickness);

            // Above is mapped before below; Combine then decides the single result from the pair.
            return Combine(MapSide(above, aiscWeldMark, isoLegLengthAsWeldSize, thickness),
                           MapSide(below, aiscWeldMark, isoLegLengthAsWeldSize, thickness));
        }

        public static TeklaWeldMapping MapSide(TeklaWeldSide side,
                                               bool aiscWeldMark,
                                               bool isoLegLengthAsWeldSize,
                                               double thinnerPartThickness)
        {
            // Same as the private overload with a fixed thickness, for callers that map a single
            // side.
            return MapSide(side, aiscWeldMark, isoLegLengthAsWeldSize, new Lazy<double>(() => thinnerPartThickness));
        }

        // A null return is no weld on this side.
        private static TeklaWeldMapping MapSide(TeklaWeldSide side,
                                                bool aiscWeldMark,
                                                bool isoLegLengthAsWeldSize,
                                                Lazy<double> thinnerPartThickness)
        {
            int type = side.TeklaType;

            // Type 0 is no weld; returning null lets Combine and Merge treat the side as absent.
            if (type == None)
            {
                return null;
            }

            if (type == Fillet)
            {
                // With these marks the size is the leg length, so the throat is leg / sqrt(2).
                double throat = aiscWeldMark || isoLegLengthAsWeldSize ? side.Size / Math.Sqrt(2) : side.Size;

                // A size of 0 still maps to a fillet, with throat 0 and a note.
                string[] notes = side.Size == 0
                    ? new[] { "unconfirmed default: a fillet weld of size 0 keeps a = 0" }
                    : Array.Empty<string>();

                // Size 6 gives 6 / sqrt(2) ≈ 4.243 mm, stored as 0.004243 m, when either mark is
                // set, or 0.006 m when neither is.
                return new TeklaWeldMapping(WeldType.Fillet, Meters(throat), null, false, notes);
            }

            if (GrooveTypes.Contains(type))
            {
                // A groove weld of no size, or at least as deep as the thinner part, is full penetration.
                if (side.Size == 0 || (thinnerPartThickness.Value > 0 && side.Size >= thinnerPartThickness.Value))
                {
                    // With a thinner part of 10, size 12 is CJP and size 8 is not; a size of 0 is
                    // CJP without reading the thickness, and a thickness of 0 or less leaves only
                    // size 0 as CJP.
                    return FullPenetration(isGroove: true);
                }

                // Size 8 with no effective throat gives PJP of 0.008 m.
                return PartialPenetration(side, isGroove: true, "unconfirmed default: the throat of a partial " +
                                                         "penetration groove weld is its effective throat, else " +
                                                         "its size");
            }

            // Broad root face types never become CJP, whatever their size.
            if (BroadRootFaceTypes.Contains(type))
            {
                return PartialPenetration(side, isGroove: true, "unconfirmed default: a groove weld with a " +
                                                         "broad root face is PJP with the effective throat, " +
                                                         "else the size");
            }

            if (type == Backing)
            {
                // Backing is not flagged as a groove, so Combine can pair it with a groove side.
                var backing = PartialPenetration(side, isGroove: false, "unconfirmed default: a backing weld " +
                                                          "without a groove is PJP with the effective throat, " +
                                                          "else the size");
                // Set after construction because the constructor has no backing argument; Combine
                // reads it to turn groove plus backing into CJP.
                backing.IsBacking = true;
                return backing;
            }

            if (PartialPenetrationFilletTypes.Contains(type))
            {
                // Unlike the groove types, only size 0 means CJP here, and the thickness is never
                // read.
                return side.Size == 0
                    ? FullPenetration(isGroove: true)
                    : PartialPenetration(side, isGroove: true, "unconfirmed default: the throat of a partial " +
                                            "penetration weld with a fillet is its effective throat, " +
                                            "else its size");
            }

            if (FlareTypes.Contains(type))
            {
                // Types 15 and 16 get their Tekla names and a note.
                return NotSpecified(type, "unconfirmed default: flare welds are not specified");
            }

            // Any other type has no rule.
            return NotSpecified(type, note: null);
        }

        /// <summary>
        /// The rules are tried in order: a missing side, no supported side, one supported side, two
        /// fillets, a groove against a non-groove, two CJP grooves, and then a PJP fallback.
        /// </summary>
        public static TeklaWeldMapping Combine(TeklaWeldMapping above, TeklaWeldMapping below)
        {
            if (above == null || below == null)
            {
                // Returns the other side, or null when both are null.
                return above ?? below;
            }

            bool aboveHasWeld = above.Type != WeldType.NotSpecified;
            bool belowHasWeld = below.Type != WeldType.NotSpecified;

            if (!aboveHasWeld && !belowHasWeld)
            {
                // SourceTypeName is the one Tekla type when both sides share it, else both types
                var source = above.SourceTypeName == below.SourceTypeName
                    ? above.SourceTypeName : $"{above.SourceTypeName} + {below.SourceTypeName}";
                // When neither side is supported, the result is NotSpecified with throat 0 and the
                // notes of both sides, above first.
                return new TeklaWeldMapping(WeldType.NotSpecified, 0, source, false,
                                            above.Notes.Concat(below.Notes).ToList());
            }

            if (aboveHasWeld != belowHasWeld)
            {
                // The supported side keeps its type, throat, source and groove flag; the other
                // side only adds notes, and IsBacking is not carried over.
                var actual = aboveHasWeld ? above : below;
                var unsupported = aboveHasWeld ? below : above;
                var note = $"the side of type {unsupported.SourceTypeName} is not supported and is left out";
                // the unsupported side's own notes still say what mapping decision was made for that side
                var notes = actual.Notes.Concat(unsupported.Notes).Append(note).ToList();
                return new TeklaWeldMapping(actual.Type, actual.Throat, actual.SourceTypeName, actual.IsGroove, notes);
            }

            var combinedNotes = above.Notes.Concat(below.Notes).ToList();

            if (above.Type == WeldType.Fillet && below.Type == WeldType.Fillet)
            {
                // Fillets of 0.004 m and 0.005 m give a double fillet of 0.004 m, since the
                // smaller throat governs.
                return new TeklaWeldMapping(WeldType.DoubleFillet, Math.Min(above.Throat, below.Throat), null, false,
                                            combinedNotes);
            }

            if (above.IsGroove != below.IsGroove)
            {
                // For sides from MapSide, the non-groove side here is a fillet or a backing, the
                // only non-groove types that get a weld type.
                var groove = above.IsGroove ? above : below;
                var nonGroove = above.IsGroove ? below : above;

                // A groove weld against a backing is full penetration.
                if (nonGroove.IsBacking)
                {
                    return FullPenetration(isGroove: true, combinedNotes);
                }

                // A fillet against a groove is dropped, and the groove's type and throat are kept.
                return new TeklaWeldMapping(groove.Type, groove.Throat, null, true, combinedNotes);
            }

            if (above.IsGroove && below.IsGroove
                && above.Type == WeldType.FullPenetration && below.Type == WeldType.FullPenetration)
            {
                // Two CJP grooves stay CJP with throat 0.
                return new TeklaWeldMapping(WeldType.FullPenetration, 0, null, true, combinedNotes);
            }

            combinedNotes.Add("unconfirmed default: sides without a combination rule map to PJP with the " +
                              "smallest PJP throat");
            // For sides from MapSide, at least one side is PJP here, so Min has a value; for
            // example, a CJP side with a 0.006 m PJP side gives 0.006 m.
            var pjpThroats = new[] { above, below }.Where(m => m.Type == WeldType.PartialPenetration)
                                                   .Select(m => m.Throat).ToList();
            return new TeklaWeldMapping(WeldType.PartialPenetration, pjpThroats.Min(), null,
                                        above.IsGroove || below.IsGroove, combinedNotes);
        }

        // Merges the mappings of the segments of one weld; segments that disagree set HasConflict.
        public static TeklaWeldMapping Merge(IReadOnlyList<TeklaWeldMapping> segments)
        {
            // Null segments mean no weld and are dropped; if none remain, the result is null.
            var present = segments.Where(s => s != null).ToList();
            if (present.Count == 0)
            {
                return null;
            }

            // The reference is the first segment with a supported type, or else the first segment.
            var mapped = present.FirstOrDefault(m => m.Type != WeldType.NotSpecified) ?? present[0];
            // Agreement compares type, throat and source exactly, so throats that differ by any
            // amount count as a conflict.
            if (present.All(s => s.Type == mapped.Type && s.Throat == mapped.Throat
                                 && s.SourceTypeName == mapped.SourceTypeName))
            {
                // Notes are merged without duplicates, and a conflict already set on any segment
                // is kept.
                return new TeklaWeldMapping(mapped.Type, mapped.Throat, mapped.SourceTypeName, mapped.IsGroove,
                    present.SelectMany(s => s.Notes).Distinct().ToList()) { HasConflict = present.Any(s => s.HasConflict) };
            }

            var notes = present.SelectMany(s => s.Notes).Distinct().ToList();

            // A mix of CJP and PJP falls back to PJP with the smallest PJP throat; for example,
            // 0.005 m, 0.004 m and one CJP give 0.004 m, a note of 1 of 3, and HasConflict set.
            if (present.All(s => s.Type == WeldType.FullPenetration || s.Type == WeldType.PartialPenetration))
            {
                var pjpThroats = present.Where(s => s.Type == WeldType.PartialPenetration).Select(s => s.Throat).ToList();
                int fullPenetrations = present.Count(s => s.Type == WeldType.FullPenetration);
                if (fullPenetrations > 0)
                {
                    notes.Add($"the segments of one weld map to CJP and PJP ({fullPenetrations} of {present.Count} " +
                              "are CJP); the weld is PJP");
                }

                return new TeklaWeldMapping(WeldType.PartialPenetration, pjpThroats.Min(), null, isGroove: true, notes)
                {
                    HasConflict = fullPenetrations > 0 || present.Any(s => s.HasConflict)
                };
            }

            // Unsupported segments are named by their Tekla type and the others by their weld
            // type, each name once.
            var typeNames = string.Join(", ", present.Select(s => s.SourceTypeName ?? s.Type.ToString()).Distinct());
            notes.Add(mapped.Type == WeldType.NotSpecified
                ? $"the segments of one weld are of unsupported types ({typeNames}); the first is used"
                : $"the segments of one weld map to different types ({typeNames}); the first supported segment is used");

            // The reference segment wins, and the result is always flagged as a conflict.
            return new TeklaWeldMapping(mapped.Type, mapped.Throat, mapped.SourceTypeName, mapped.IsGroove, notes)
            {
                HasConflict = true
            };
        }

        private static TeklaWeldMapping FullPenetration(bool isGroove, IReadOnlyList<string> notes = null)
        {
            return new TeklaWeldMapping(WeldType.FullPenetration, 0, null, isGroove, notes ?? Array.Empty<string>());
        }

        private static TeklaWeldMapping PartialPenetration(TeklaWeldSide side, bool isGroove, string note)
        {
            // The effective throat is used when it is positive, otherwise the size; both are in
            // millimetres.
            double throat = side.EffectiveThroat > 0 ? side.EffectiveThroat : side.Size;
            return new TeklaWeldMapping(WeldType.PartialPenetration, Meters(throat), null, isGroove, new[] { note });
        }

        // A type without a rule keeps its Tekla name as the source type.
        private static TeklaWeldMapping NotSpecified(int teklaType, string note)
        {
            // An unlisted type such as 99 becomes UNKNOWN_99, formatted with the invariant
            // culture.
            string source = TypeNames.TryGetValue(teklaType, out var name)
                ? name
                : $"UNKNOWN_{teklaType.ToString(CultureInfo.InvariantCulture)}";

            return new TeklaWeldMapping(WeldType.NotSpecified, 0, source, false,
                                        note == null ? Array.Empty<string>() : new[] { note });
        }

        private static double Meters(double millimeters)
        {
            // For example, 6 mm gives 0.006 m.
            return millimeters / 1000.0;
        }

        // Groove welds.
        private static readonly HashSet<int> GrooveTypes = new HashSet<int>
        {
            2,   // Square groove plus square butt
            3,   // Bevel groove plus single V-butt
            4,   // Bevel groove plus single bevel butt
            7,   // Single U-groove plus single U-butt
            8,   // J-groove plus J-butt
            21,  // Steep flanked bevel groove plus single V-butt
            22,  // Steep flanked bevel groove plus single bevel butt
        };

        // Single V or single bevel butt welds with a broad root face.
        private static readonly HashSet<int> BroadRootFaceTypes = new HashSet<int>
        {
            5,   // Single V-butt with broad root face
            6,   // Single bevel butt with broad root face
        };

        // Partial penetration welds plus a fillet.
        private static readonly HashSet<int> PartialPenetrationFilletTypes = new HashSet<int>
        {
            18,  // Partial penetration single bevel butt plus fillet
            19,  // Partial penetration square groove plus fillet
        };

        // Flare welds, not supported.
        private static readonly HashSet<int> FlareTypes = new HashSet<int>
        {
            15,
            16
        };

        /// <summary>
        /// Used only by NotSpecified for the source name; types in none of the sets above, such as
        /// 1, 11 to 14, 17, 20 and 23 to 26, reach NotSpecified without a note.
        /// </summary>
        private static readonly Dictionary<int, string> TypeNames = new Dictionary<int, string>
        {
            [0] = "WELD_TYPE_NONE",
            [1] = "WELD_TYPE_EDGE_FLANGE",
            [2] = "WELD_TYPE_SQUARE_GROOVE_SQUARE_BUTT",
            [3] = "WELD_TYPE_BEVEL_GROOVE_SINGLE_V_BUTT",
            [4] = "WELD_TYPE_BEVEL_GROOVE_SINGLE_BEVEL_BUTT",
            [5] = "WELD_TYPE_SINGLE_V_BUTT_WITH_BROAD_ROOT_FACE",
            [6] = "WELD_TYPE_SINGLE_BEVEL_BUTT_WITH_BROAD_ROOT_FACE",
            [7] = "WELD_TYPE_U_GROOVE_SINGLE_U_BUTT",
            [8] = "WELD_TYPE_J_GROOVE_J_BUTT",
            [9] = "WELD_TYPE_BEVEL_BACKING",
            [10] = "WELD_TYPE_FILLET",
            [11] = "WELD_TYPE_PLUG",
            [12] = "WELD_TYPE_SPOT",
            [13] = "WELD_TYPE_SEAM",
            [14] = "WELD_TYPE_SLOT",
            [15] = "WELD_TYPE_FLARE_BEVEL_GROOVE",
            [16] = "WELD_TYPE_FLARE_V_GROOVE",
            [17] = "WELD_TYPE_CORNER_FLANGE",
            [18] = "WELD_TYPE_PARTIAL_PENETRATION_SINGLE_BEVEL_BUTT_PLUS_FILLET",
            [19] = "WELD_TYPE_PARTIAL_PENETRATION_SQUARE_GROOVE_PLUS_FILLET",
            [20] = "WELD_TYPE_MELT_THROUGH",
            [21] = "STEEP_FLANKED_BEVEL_GROOVE_SINGLE_V_BUTT",
            [22] = "STEEP_FLANKED_BEVEL_GROOVE_SINGLE_BEVEL_BUTT",
            [23] = "WELD_TYPE_EDGE",
            [24] = "WELD_TYPE_ISO_SURFACING",
            [25] = "WELD_TYPE_FOLD",
            [26] = "WELD_TYPE_INCLINED",
        };
    }
}
