namespace Zennefen.WS.Rfem6.Model {


    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.zennefen.com/rfem.xsd")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    public enum surface_reinforcement_orthogonal_rebar_size_calculated {

        REBAR_SIZE_DESIGNATION_ACI_1,

        REBAR_SIZE_DESIGNATION_ACI_10,

        REBAR_SIZE_DESIGNATION_ACI_11,

        REBAR_SIZE_DESIGNATION_ACI_12,

        REBAR_SIZE_DESIGNATION_ACI_14,

        REBAR_SIZE_DESIGNATION_ACI_16,

        REBAR_SIZE_DESIGNATION_ACI_18,

        REBAR_SIZE_DESIGNATION_ACI_1P5,

        REBAR_SIZE_DESIGNATION_ACI_2,

        REBAR_SIZE_DESIGNATION_ACI_2P5,

        REBAR_SIZE_DESIGNATION_ACI_3,

        REBAR_SIZE_DESIGNATION_ACI_4,

        REBAR_SIZE_DESIGNATION_ACI_5,

        REBAR_SIZE_DESIGNATION_ACI_6,

        REBAR_SIZE_DESIGNATION_ACI_7,

        REBAR_SIZE_DESIGNATION_ACI_8,

        REBAR_SIZE_DESIGNATION_ACI_9,

        REBAR_SIZE_DESIGNATION_CSA_10,

        REBAR_SIZE_DESIGNATION_CSA_15,

        REBAR_SIZE_DESIGNATION_CSA_20,

        REBAR_SIZE_DESIGNATION_CSA_25,

        REBAR_SIZE_DESIGNATION_CSA_30,

        REBAR_SIZE_DESIGNATION_CSA_35,

        REBAR_SIZE_DESIGNATION_CSA_45,

        REBAR_SIZE_DESIGNATION_CSA_55,
    }
}
