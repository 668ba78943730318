// ACI 318 chapter 17 and the AISC 360 chapters of the ACI root.
using System;
using PrideZa.SharedSettings.Attributes;

namespace PrideZa.DetailSharedSettings.UI.Codes.Sections.ACI
{
    /// <summary>
    /// The strength reduction factors of anchors, ACI 318 chapter 17.
    /// </summary>
    [KeyPrefix("ACI")]
    public class Chapter17ACI
    {
        public double StrengthReductionFactorForAnchorsInTension { get; set; }

        public double StrengthReductionFactorForAnchorsInShear { get; set; }
    }

    /// <summary>
    /// AISC 360 chapter D: anchors in tension.
    /// </summary>
    [KeyPrefix("ACI")]
    public class ChapterDAISC
    {
        public double StrengthReductionFactorForAnchorsInTension { get; set; }
    }

    /// <summary>
    /// AISC 360 chapter E: anchors in compression.
    /// </summary>
    [KeyPrefix("ACI")]
    public class ChapterEAISC
    {
        public double StrengthReductionFactorForAnchorsInCompression { get; set; }
    }

    /// <summary>
    /// AISC 360 chapter F: anchors in bending.
    /// </summary>
    [KeyPrefix("ACI")]
    public class ChapterFAISC
    {
        public double StrengthReductionFactorForAnchorsInBending { get; set; }
    }

    /// <summary>
    /// AISC 360 chapter G: anchors in shear.
    /// </summary>
    [KeyPrefix("ACI")]
    public class ChapterGAISC
    {
        public double StrengthReductionFactorForAnchorsInShear { get; set; }
    }
}
