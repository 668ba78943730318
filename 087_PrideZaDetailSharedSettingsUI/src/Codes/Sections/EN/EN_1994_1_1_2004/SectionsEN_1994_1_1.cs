// The EN 1994-1-1:2004 sections of the EN root.
using System;
using PrideZa.SharedSettings.Attributes;

namespace PrideZa.DetailSharedSettings.UI.Codes.Sections.EN.EN_1994_1_1_2004
{
    /// <summary>
    /// EN 1994-1-1 chapter 2: the partial factor of headed studs in shear.
    /// </summary>
    [KeyPrefix("EN")]
    public class Chapter2EN
    {
        public double ShearPartialFactor { get; set; }
    }
}
