namespace Zennefen.WS.Rfem6.Model {


    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zennefen.com/rfem.xsd")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    public enum surface_profile_type {

        THICKNESS_LAYER_SURFACE_PROFILE_DRAWN_SHEET,

        THICKNESS_LAYER_SURFACE_PROFILE_FLOAT,

        THICKNESS_LAYER_SURFACE_PROFILE_PATTERNED,
    }
}
