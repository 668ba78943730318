using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Zennefen.WS.Rfem6.Model {
    [GeneratedCode("svcutil", "4.7.3062.0")]
    [Serializable]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum thickness_braced_panel_inner_studs_connector_type {
        
        TYPE_NAIL,
        
        TYPE_STAPLE,
    }
}
