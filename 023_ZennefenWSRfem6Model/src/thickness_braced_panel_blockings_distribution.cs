using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Zennefen.WS.Rfem6.Model {
    [GeneratedCode("svcutil", "4.7.3062.0")]
    [Serializable]
    [XmlType(Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum thickness_braced_panel_blockings_distribution {
        
        TYPE_ALTERNATING,
        
        TYPE_INLINE,
        
        TYPE_STAGGERED,
    }
}
