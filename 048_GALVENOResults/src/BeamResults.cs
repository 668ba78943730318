/*
 * Holds one XML-serializable beam result record: a Beam string, a Dx value, an Lc string and an
 * untyped Result payload. The XmlInclude attributes let the serializer write Result when it holds
 * InternalForces or DeformationOnBeam. The Val0 to Val5 accessors read Result as a double array
 * and are kept out of the XML. InternalForcesFatigue is a separate record holding a value array
 * with a runtime-only flag array.
 */
using CI.DataModel;
using System;
using System.Xml.Serialization;


namespace GALVENO.Results {
    [XmlRoot(ElementName = "BeamResults", IsNullable = false)]
    [XmlInclude(typeof(InternalForces))]
    [XmlInclude(typeof(DeformationOnBeam))]
    public class BeamResults {
        [XmlIgnore]
        IModelItem beam;

        public BeamResults() {

        }

        /// <summary>
        /// The model item is kept only in a private field, which XmlSerializer does not write; the
        /// Beam string is what gets serialized.
        /// </summary>
        public void SetBeam(IModelItem b) {
            beam = b;
            
        }
        public string Beam { get; set; }
        public double Dx { get; set; }
        public string Lc { get; set; }

        [XmlIgnore]
        public string IdKey { get; set; }

        public Object Result { get; set; }

        [XmlIgnore]
        public double Val0 {
            get {
                return (Result as double[])[0];
            }
        }

        [XmlIgnore]
        public double Val1 {
            get {
                return (Result as double[])[1];
            }
        }

        [XmlIgnore]
        public double Val2 {
            get {
                return (Result as double[])[2];
            }
        }

        [XmlIgnore]
        public double Val3 {
            get {
                return (Result as double[])[3];
            }
        }

        [XmlIgnore]
        public double Val4 {
            get {
                return (Result as double[])[4];
            }
        }

        [XmlIgnore]
        public double Val5 {
            get {
                return (Result as double[])[5];
            }
        }
    }

    [XmlRoot(ElementName = "InternalForces", IsNullable = false)]
    public class InternalForcesFatigue {
        public double[] Val { get; set; }

        [XmlIgnore]
        public bool[] ValBold { get; set; }

        public InternalForcesFatigue() {

        }
    }
}
