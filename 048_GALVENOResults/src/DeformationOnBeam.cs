/*
 * Serializable record of six doubles named x, y, z, fix, fiy and fiz, each paired with a matching
 * Bold flag that is kept out of the XML.
 */
using System.Xml.Serialization;

namespace GALVENO.Results {
    [XmlRoot(ElementName = "DeformationOnBeam", IsNullable = false)]
    public class DeformationOnBeam {
        public double x { get; set; }
        public double y { get; set; }
        public double z { get; set; }
        public double fix { get; set; }
        public double fiy { get; set; }
        public double fiz { get; set; }

        /// <summary>
        /// The Bold flags exist only at runtime; after deserialization they are all false.
        /// </summary>
        [XmlIgnore] public bool xBold { get; set; }
        [XmlIgnore] public bool yBold { get; set; }
        [XmlIgnore] public bool zBold { get; set; }
        [XmlIgnore] public bool fixBold { get; set; }
        [XmlIgnore] public bool fiyBold { get; set; }
        [XmlIgnore] public bool fizBold { get; set; }

        public DeformationOnBeam() {

        }
    }
}
