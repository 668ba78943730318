/*
 * Serializable record of six doubles, N, Vy, Vz, Mx, My and Mz, each paired with a Bold flag that
 * XML serialization skips.
 */
using System.Xml.Serialization;

namespace GALVENO.Results {
    [XmlRoot(ElementName = "InternalForces", IsNullable = false)]
    public class InternalForces {
        public double N { get; set; }
        public double Vy { get; set; }
        public double Vz { get; set; }
        public double Mx { get; set; }
        public double My { get; set; }
        public double Mz { get; set; }
        /// <summary>
        /// The Bold flags live only at runtime and come back false after deserialization, since
        /// XmlIgnore leaves them at their default.
        /// </summary>
        [XmlIgnore]
        public bool NBold { get; set; }
        [XmlIgnore]
        public bool VyBold { get; set; }
        [XmlIgnore]
        public bool VzBold { get; set; }
        [XmlIgnore]
        public bool MxBold { get; set; }
        [XmlIgnore]
        public bool MyBold { get; set; }
        [XmlIgnore]
        public bool MzBold { get; set; }


        public InternalForces() {

        }
    }
}
