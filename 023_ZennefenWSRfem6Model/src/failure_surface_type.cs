using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Zennefen.WS.Rfem6.Model {
    [GeneratedCode("svcutil", "4.7.3062.0")]
    [Serializable]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum failure_surface_type {
        
        E_FAILURE_SURFACE_EMPIRICAL_VALUES,
        
        E_FAILURE_SURFACE_GSI_VALUES,
    }
}
