// The EN 1992-4:2018 sections of the EN root.
using System;
using PrideZa.SharedSettings.Attributes;

namespace PrideZa.DetailSharedSettings.UI.Codes.Sections.EN.EN_1992_4_2018
{
    /// <summary>
    /// EN 1992-4 chapter 4: the partial factor of steel failure of anchors, by the code or given.
    /// </summary>
    [KeyPrefix("EN")]
    public class Chapter4EN
    {
        public bool GammaMsByCode { get; set; }

        public double GammaMsUserValue { get; set; }

        public bool GammaMsShearFailureByCode { get; set; }

        public double GammaMsShearFailureUserValue { get; set; }
    }

    /// <summary>
    /// EN 1992-4 chapter 6: the factor of the lever arm αM.
    /// </summary>
    [KeyPrefix("EN")]
    public class Chapter6EN
    {
        public double AlphaM { get; set; }
    }

    /// <summary>
    /// EN 1992-4 chapter 7: the factor k6 of the steel strength.
    /// </summary>
    [KeyPrefix("EN")]
    public class Chapter7EN
    {
        public double K6FukLessOrEqualTo500MPa { get; set; }

        public double K6FukGreaterThan500Mpa { get; set; }
    }
}
