using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Zennefen.WS.Rfem6.Model {
    [GeneratedCode("svcutil", "4.7.3062.0")]
    [Serializable]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum modified_hardening_soil_shear_hardening_defined_by_type {
        
        E_MODIFIED_HARDENING_SOILS_HEAR_HARDENING_DEFINED_BY_SHEAR_HARDENING_PARAMETER,
        
        E_MODIFIED_HARDENING_SOILS_SHEAR_HARDENING_DEFINED_BY_REFERENCE_STIFFNESS,
    }
}
