// The EN 1993-1-8:2005 sections of the EN root.
using System;
using PrideZa.SharedSettings.Attributes;

namespace PrideZa.DetailSharedSettings.UI.Codes.Sections.EN.EN_1993_1_8_2005
{
    /// <summary>
    /// EN 1993-1-8 chapter 2: the partial factor γM2.
    /// </summary>
    [KeyPrefix("EN")]
    public class Chapter2EN
    {
        public double GammaM2 { get; set; }
    }

    /// <summary>
    /// EN 1993-1-8 chapter 3: the bolt factors.
    /// </summary>
    [KeyPrefix("EN")]
    public class Chapter3EN
    {
        public double AlphaV1 { get; set; }

        public double AlphaV2 { get; set; }

        public double K2 { get; set; }

        public double ReductionFactorForCutThreads { get; set; }
    }

    /// <summary>
    /// EN 1993-1-8 chapter 6: the factor αb, by the code or given.
    /// </summary>
    [KeyPrefix("EN")]
    public class Chapter6EN
    {
        public bool AlphaBByCode { get; set; }

        public double AlphaBUserValue { get; set; }
    }
}
