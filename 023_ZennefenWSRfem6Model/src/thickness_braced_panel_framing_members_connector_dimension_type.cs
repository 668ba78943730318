using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Zennefen.WS.Rfem6.Model {
    [GeneratedCode("svcutil", "4.7.3062.0")]
    [Serializable]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum thickness_braced_panel_framing_members_connector_dimension_type {
        
        TYPE_0075_X_1060,
        
        TYPE_0075_X_1130,
        
        TYPE_0075_X_1300,
        
        TYPE_0110_X_0610,
        
        TYPE_0120_X_0200,
        
        TYPE_0125_X_0620,
        
        TYPE_0125_X_0770,
        
        TYPE_0125_X_1060,
        
        TYPE_0125_X_1130,
        
        TYPE_0125_X_1250,
        
        TYPE_0125_X_1300,
        
        TYPE_0165_X_0280,
    }
}
