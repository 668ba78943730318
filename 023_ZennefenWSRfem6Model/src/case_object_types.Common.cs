// Two pieces of the client (RfemModelClient.PushoverMembersNodesAndSolids.cs,
// RfemModelClient.TimeHistorySurfaces.cs) name case_object_types under these namespaces. Each copy
// has its own XML type name, because XmlSerializer allows one CLR type per XML type in a contract;
// an enum's type name never appears in the messages. Like the enums in RfemModelEnums.cs whose
// values no caller names, each holds only UNKNOWN.
namespace Zennefen.WS.Rfem6.Common {
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("rfem6_common_case_object_types", Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum case_object_types {
        
        UNKNOWN,
    }
}

namespace Zennefen.WS.Common.Enums.Model.Enums {
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("common_enums_case_object_types", Namespace="http://www.zennefen.com/rfem.xsd")]
    public enum case_object_types {
        
        UNKNOWN,
    }
}
