// The AS 5216 and AS 4100 sections of the AUS root.
using System;
using PrideZa.SharedSettings.Attributes;

namespace PrideZa.DetailSharedSettings.UI.Codes.Sections.AUS
{
    /// <summary>
    /// AS 5216 section 6: the capacity reduction factors of anchor steel, by the code or given.
    /// </summary>
    [KeyPrefix("AUS")]
    public class Section6AUS
    {
        public bool PhiMsByCode { get; set; }

        public double PhiMsUserValue { get; set; }

        public bool PhiMsShearFailureByCode { get; set; }

        public double PhiMsShearFailureUserValue { get; set; }
    }

    /// <summary>
    /// AS 4100 section 3: the capacity reduction factors of anchors.
    /// </summary>
    [KeyPrefix("AUS")]
    public class Section_4100_3AUS
    {
        public double Phiat { get; set; }

        public double Phiac { get; set; }

        public double Phiab { get; set; }

        public double Phiav { get; set; }
    }
}
