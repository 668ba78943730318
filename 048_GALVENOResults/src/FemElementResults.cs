/*
 * Serializable result record keyed by integer Elem and Node, with an Lc string and an untyped
 * Result payload; XmlInclude lets the serializer write Result when it holds Macro2DInternalForces.
 */
using GALVENO.DataModel;
using GALVENO.StructModel.Structure;
using System.Xml.Serialization;

namespace GALVENO.Results {
    [XmlRoot(ElementName = "FemElementResults", IsNullable = false)]
    [XmlInclude(typeof(Macro2DInternalForces))]
    public class FemElementResults {
        IElement2D member;

        public FemElementResults() {

        }

        /// <summary>
        /// The element is kept only in a private field that XmlSerializer does not write; unlike
        /// BeamResults, IdKey here is public and serialized.
        /// </summary>
        public void SetElement2D(IElement2D b) {
            member = b;
        }
        public int Elem { get; set; }

        public int Node { get; set; }
        public string Name { get; set; }

        public string Lc { get; set; }

        public object Result { get; set; }

        public string NameReinforcementClass { get; set; }
        public string TypeLoadCase { get; set; }

        public string IdKey { get; set; }
    }
}
