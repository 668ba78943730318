namespace Zennefen.WS.Rfem6.Model {


    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zennefen.com/rfem.xsd")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    public enum surface_reinforcement_definition_type {

        DEFINITION_TYPE_CALCULATED_VALUE_NOT_COVERED_REQUIRED_REINFORCEMENT,

        DEFINITION_TYPE_REBARS_2_ORTHOGONAL_LAYERS,

        DEFINITION_TYPE_REBARS_ONE_DIRECTION,

        DEFINITION_TYPE_REINFORCING_MESH,

        DEFINITION_TYPE_SHEAR_REINFORCEMENT_STIRRUPS,
    }
}
