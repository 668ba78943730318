using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Zennefen.WS.Rfem6.Model {
    [GeneratedCode("svcutil", "4.7.3062.0")]
    [Serializable]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum modified_hardening_soil_preconsolidation_defined_by_type {
        
        E_MODIFIED_HARDENING_SOIL_PRECONSOLIDATION_DEFINED_BY_OVERCONSOLIDATION_RATIO,
        
        E_MODIFIED_HARDENING_SOIL_PRECONSOLIDATION_DEFINED_BY_PRE_OVERBURDEN_PRESURE,
    }
}
